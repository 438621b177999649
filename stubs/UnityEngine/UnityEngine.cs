// A stand-in for the Unity engine, not Unity itself: only the members that src/Scripts and player/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SerializeFieldAttribute : Attribute
    {
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        public List<Component> components = new List<Component>();
        public List<GameObject> children = new List<GameObject>();

        /// <summary>
        /// Creates the component with new and calls no Awake or OnEnable, unlike Unity, which runs
        /// Awake as the component is added.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (GameObject child in children)
            {
                if (found == null)
                    found = child.GetComponentInChildren<T>();
            }
            return found;
        }
    }

    public struct Color
    {
        public static readonly Color black = new Color(0f, 0f, 0f, 1f);
        public static readonly Color white = new Color(1f, 1f, 1f, 1f);
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static bool operator ==(Color lhs, Color rhs)
        {
            // Compares exactly, unlike Unity, which treats nearly equal colours as equal.
            return lhs.r == rhs.r && lhs.g == rhs.g && lhs.b == rhs.b && lhs.a == rhs.a;
        }

        public static bool operator !=(Color lhs, Color rhs)
        {
            return !(lhs == rhs);
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so this gives min up to but not including max, unlike
            // Unity's float Range, which can return max itself.
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Time
    {
        // Set by the player to the seconds since the frame before.
        public static float deltaTime;
    }

    public static class Input
    {
        // Set by the player for the one frame in which the left button was released.
        public static bool leftButtonUp;

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && leftButtonUp;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = Color.white;
    }

    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for; the player loads it before the next frame.
        public static string sceneToLoad;

        public static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }
    }
}
