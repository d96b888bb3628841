// The start: plays the Unity player's part for the game's scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public static class Host
{
    /// <summary>
    /// Cleared by the Application.quitting handler set up in the static constructor; Main checks it
    /// before reading each line.
    /// </summary>
    public static bool running = true;
    private static GameObject script;
    private static List<GameObject> objects;

    /// <summary>
    /// Hooking Load to sceneLoaded lets scene code switch scenes through SceneManager.LoadScene,
    /// which rebuilds script and objects for the new name.
    /// </summary>
    static Host()
    {
        SceneManager.sceneLoaded += Load;
        Application.quitting += () => running = false;
    }

    public static void Load(string sceneName)
    {
        // Each load replaces script and objects, so the previous scene's objects drop out of Show
        // and Click.
        script = new GameObject { name = sceneName };
        objects = new List<GameObject>();
        if (sceneName == "Menu")
        {
            objects.Add(new GameObject { name = "soundEffect" });
            script.AddComponent<MenuScript>().soundEffect = objects[0].AddComponent<AudioSource>();
        }
        else if (sceneName == "Story")
        {
            script.AddComponent<StoryScript>();
        }
        else if (sceneName == "Room 1")
        {
            GameManager manager = script.AddComponent<GameManager>();
            // Each non-public instance field of GameManager marked SerializeField gets a new
            // object named after it, in the order GetFields returns them, which is also the order
            // Show prints them.
            foreach (FieldInfo field in typeof(GameManager).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(field => field.IsDefined(typeof(SerializeField))))
            {
                GameObject gameObject = new GameObject { name = field.Name };
                objects.Add(gameObject);
                field.SetValue(manager, gameObject);
                if (field.Name.EndsWith("Image"))
                {
                    gameObject.AddComponent<SpriteRenderer>();
                }
                else
                {
                    gameObject.AddComponent<TMP_Text>();
                }
                // Only the field named notification starts hidden, so Show leaves it out until the
                // game activates it.
                gameObject.SetActive(field.Name != "notification");
            }
        }
        // Start is sent only after every field is filled, so it can use them.
        script.SendMessage("Start");
    }

    public static void Click(string line)
    {
        // "weaponClicked Blunt Dagger" splits into the method weaponClicked and the argument
        // "Blunt Dagger"; a bare "Quit" sends a null argument.
        string[] parts = line.Split(' ', 2);
        script.SendMessage(parts[0], parts.Length > 1 ? parts[1] : null);
    }

    public static string Show()
    {
        // Each active object shows its text, else its sprite name, else whether its AudioSource
        // plays; a missing value prints as empty, as in "weaponImage: ".
        return "scene " + script.name + string.Concat(objects.Where(gameObject => gameObject.activeSelf).Select(gameObject =>
            "\n" + gameObject.name + ": " + (gameObject.GetComponent<TMP_Text>()?.text ?? gameObject.GetComponent<SpriteRenderer>()?.sprite?.name ?? gameObject.GetComponent<AudioSource>()?.isPlaying.ToString())));
    }

    public static void Main()
    {
        Load("Menu");
        string line;
        while (running && (line = Console.ReadLine()) != null)
        {
            try
            {
                Click(line);
            }
            catch (Exception exception)
            {
                // An exception only prints its message; the loop goes on and still shows the
                // state.
                Console.WriteLine(exception.Message);
            }
            Console.WriteLine(Show());
        }
    }
}
