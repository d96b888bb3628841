/*
 * Menu button handlers: Play loads the Story scene, Quit exits, Gunk plays the sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    public AudioSource soundEffect;

    public void Play()
    {
        SceneManager.LoadScene("Story");
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void Gunk()
    {
        soundEffect.Play();
    }
}
