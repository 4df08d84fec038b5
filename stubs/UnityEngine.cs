// Stand-in for the Unity engine, which can't be had here. No scenes, frame loop or rendering:
// the example and the tests make the objects and call Start as Unity would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        protected static List<Component> components = new List<Component>();

        public static T[] FindObjectsOfType<T>()
        {
            return components.Where(c => c.gameObject.activeSelf).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component : Object
    {
        /// <summary>
        /// Each new component gets its own active GameObject, while Unity attaches components to
        /// existing GameObjects instead of constructing them with new.
        /// </summary>
        public GameObject gameObject = new GameObject();

        public Component()
        {
            components.Add(this);
        }
    }

    public class MonoBehaviour : Component { }

    public class Renderer : Component { }

    public class TextMesh : Component
    {
        public string text;
    }

    public class HideInInspector : Attribute { }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, unlike Unity, which saves PlayerPrefs to disk.
        /// </summary>
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        private static T get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out object value) && value is T t ? t : defaultValue;
        }

        public static int GetInt(string key, int defaultValue) { return get(key, defaultValue); }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static string GetString(string key, string defaultValue) { return get(key, defaultValue); }

        public static void SetString(string key, string value) { values[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
