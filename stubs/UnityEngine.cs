// Stand-in for Unity's UnityEngine (plain): only the members that the scripts, the example and the
// tests call. GameObject wakes and enables what it adds and sends messages by name; PlayerPrefs
// keeps its values in PlayerPrefs.txt in the working folder, one key=value a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component {
    }

    public class MonoBehaviour : Component {
        public static void print(object message) {
            Debug.Log(message);
        }
    }

    public class TextMesh : Component {
        public string text;
    }

    public struct Vector3 {
    }

    public class GameObject {
        List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            components.Add(component);
            Call(component, "Awake");
            Call(component, "OnEnable");
            return component;
        }

        public T GetComponent<T>() where T : Component {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A name that no component defines is skipped silently here, while Unity's SendMessage
        /// logs an error by default.
        /// </summary>
        public void SendMessage(string methodName) {
            foreach (Component component in components.ToArray())
                Call(component, methodName);
        }

        static void Call(Component component, string methodName) {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, null);
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public static class Application {
        public static string loadedLevelName = "";
    }

    public static class Time {
        public static float deltaTime;
    }

    public static class PlayerPrefs {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values {
            get {
                if (values == null) {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                        foreach (string line in File.ReadAllLines(FileName))
                            if (line.Contains('='))
                                values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return values;
            }
        }

        /// <summary>
        /// GetInt parses the stored string, so a key saved with SetString as "40" reads as 40 here,
        /// while Unity returns 0 for a key stored as a string.
        /// </summary>
        public static int GetInt(string key) {
            int value;
            return int.TryParse(GetString(key, "0"), out value) ? value : 0;
        }

        public static string GetString(string key, string defaultValue) {
            string value;
            return Values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll() {
            Values.Clear();
            Save();
        }

        static void Save() {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
