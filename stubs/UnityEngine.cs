// A plain stand-in for the Unity engine: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        List<MonoBehaviour> components = new();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        /// <summary>
        /// A method that no component has is skipped silently here, unlike Unity's SendMessage,
        /// which by default logs an error when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in components)
                Call(component, methodName);
        }

        static void Call(MonoBehaviour component, string methodName)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color green = new(0, 1, 0, 1);
        public static Color red = new(1, 0, 0, 1);
        public static Color blue = new(0, 0, 1, 1);
        public static Color yellow = new(1, 0.92f, 0.016f, 1);
        public static Color cyan = new(0, 1, 1, 1);
        public static Color white = new(1, 1, 1, 1);
    }

    public record struct Rect(float x, float y, float width, float height);

    public class GUIStyle { }

    public class GUISkin
    {
        public GUIStyle toggle = new();
    }

    public static class GUI
    {
        public static Color color;
        public static GUISkin skin = new();
        // The host's click for one OnGUI pass; the first control it lies in uses it up.
        public static (float x, float y)? click;

        public static bool Button(Rect position, string text)
        {
            (float x, float y) = click ?? (-1, -1);
            if (x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height)
                return false;
            click = null;
            return true;
        }

        public static void Label(Rect position, string text)
        {
            // Label only writes its text to standard output here, with no drawing, unlike Unity's
            // GUI.Label.
            Console.WriteLine(text);
        }

        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style)
        {
            (float x, float y) = click ?? (0, 0);
            int rows = (texts.Length + xCount - 1) / xCount;
            if (Button(position, null))
                selected = (int)((y - position.y) * rows / position.height) * xCount + (int)((x - position.x) * xCount / position.width);
            Console.WriteLine(string.Join("  ", texts.Select((text, i) => (i == selected ? "(x) " : "( ) ") + text)));
            return selected;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static int levelCount;
        public static event Action quitting;

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= levelCount)
                Console.WriteLine("Error: scene " + index + " is not in the build");
            else
                loadedLevel = index;
        }

        public static void Quit()
        {
            // Quit only raises quitting here and returns; unlike a Unity player, nothing ends the
            // process.
            quitting?.Invoke();
        }

        public static void OpenURL(string url)
        {
            // OpenURL prints the address here instead of opening it as Unity does.
            Console.WriteLine("OpenURL: " + url);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement { }
