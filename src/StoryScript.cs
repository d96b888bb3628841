/*
 * Button handler that moves from the story screen to the Room 1 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StoryScript : MonoBehaviour
{
    public void Continue()
    {
        SceneManager.LoadScene("Room 1");
    }
}
