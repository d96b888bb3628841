// Plain stand-in for what src/ and example/Host.cs call of Unity and TextMeshPro.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object { }

    public class MonoBehaviour : Component { }

    public class SerializeField : Attribute { }

    public class Sprite : Object { }

    public class SpriteRenderer : Component { public Sprite sprite; }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class GameObject : Object
    {
        private List<Component> components = new List<Component>();

        public bool activeSelf = true;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Unlike Unity, whose SendMessage by default logs an error when no component has the
        /// method, this stub silently skips it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static event Action<string> sceneLoaded;

        /// <summary>
        /// This stub raises sceneLoaded at once inside the call, while Unity completes the load in
        /// the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            sceneLoaded?.Invoke(sceneName);
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component { public string text; }
}
