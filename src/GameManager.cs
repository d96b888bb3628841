/*
 * Tracks three equipment slots (weapon, armor, misc) that are filled through the click handlers.
 * Each handler shows a pickup notice, fills its slot from a fixed name table and shows the item's
 * sprite. Once both the weapon and armor slots are filled, the hint changes to a win message.
 * Start must run first, because it sets every slot to the shared empty sentinel that the win
 * checks compare against.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class GameManager : MonoBehaviour
{
    [SerializeField] private GameObject hint;
    [SerializeField] private GameObject notification;
    [SerializeField] private GameObject weaponImage;
    [SerializeField] private GameObject armorImage;
    [SerializeField] private GameObject miscImage;

    /// <summary>
    /// Pairs a display name with a sprite; Create builds one in a single expression, defaulting to
    /// an empty name and no sprite.
    /// </summary>
    public class Item {
        public string name; 
        public Sprite sprite;
        
        public static Item Create(string name = "", Sprite sprite = null) => new Item { name = name, sprite = sprite };
    }

    /// <summary>
    /// A single shared instance marks an unfilled slot; the win checks compare by reference against
    /// this exact object.
    /// </summary>
    private Item empty = Item.Create("");

    private Item weapon;
    private Item armor;
    private Item misc;

    /// <summary>
    /// Each call creates a new Item and loads its sprite from a Resources path grouped by category
    /// folder; unknown names give null.
    /// </summary>
    private Item findItemByName(string name) {
        switch(name) {
            case "Rusty Short Sword":
                return Item.Create(name: "Rusty Short Sword", sprite: Resources.Load<Sprite>("weapons/1"));
            case "Blunt Dagger":
                return Item.Create(name: "Blunt Dagger", sprite: Resources.Load<Sprite>("weapons/2"));
            case "Flimsy Sandals":
                return Item.Create(name: "Flimsy Sandals", sprite: Resources.Load<Sprite>("armors/1"));
            case "Mochi Donut":
                return Item.Create(name: "Mochi Donut", sprite: Resources.Load<Sprite>("miscs/1"));
            default:
                return null;
        }
    }

    private void Start()
    {
        hint.GetComponent<TMP_Text>().text = "you need to find a weapon and some armor";
        weapon = empty;
        armor = empty;
        misc = empty;
    }

    public void weaponClicked(string name)
    {
        notification.GetComponent<TMP_Text>().text = "you found a " + name + "!";
        notification.SetActive(true);
        weapon = findItemByName(name);
        weaponImage.GetComponent<SpriteRenderer>().sprite = weapon.sprite;
        // Every found item is a new instance, so once armorClicked has run, armor differs from
        // empty and this pickup completes the win.
        if (armor != empty) {
            hint.GetComponent<TMP_Text>().text = "you win!";
        }
    }

    public void armorClicked(string name)
    {
        notification.GetComponent<TMP_Text>().text = "you found some " + name + "!";
        notification.SetActive(true);
        armor = findItemByName(name);
        armorImage.GetComponent<SpriteRenderer>().sprite = armor.sprite;
        if (weapon != empty) {
            hint.GetComponent<TMP_Text>().text = "you win!";
        }
    }

    public void miscClicked(string name)
    {
        notification.GetComponent<TMP_Text>().text = "you found a " + name + "!";
        notification.SetActive(true);
        misc = findItemByName(name);
        miscImage.GetComponent<SpriteRenderer>().sprite = misc.sprite;
    }
}
