// Stand-in for the Unity engine: what the scripts call, and Engine, the host's player loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using static System.Globalization.CultureInfo;

namespace UnityEngine.Assertions { }

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<MonoBehaviour> all = new();
        internal static float time;
        internal static KeyCode key;
        public static void NewScene() => all.Clear();
        // Start once before the first Update, then Update, then the Invokes that fall due.
        public static void Frame(float deltaTime = 0.02f, KeyCode keyDown = KeyCode.None)
        {
            time += deltaTime;
            key = keyDown;
            foreach (var b in all.ToArray()) if (!b.started) { b.started = true; b.Send("Start"); }
            foreach (var b in all.ToArray()) b.Send("Update");
            foreach (var b in all.ToArray()) b.RunDueInvokes();
        }
    }

    public class GameObject
    {
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new();
        /// <summary>
        /// The name is dropped, while Unity's GameObject keeps it as its name.
        /// </summary>
        public GameObject(string name) => transform = AddComponent<Transform>();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b) { Engine.all.Add(b); b.Send("Awake"); }
            return c;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Only the flag changes here. Unlike in Unity, an inactive object's behaviours still get
        /// Start and Update from Engine.Frame.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public static T FindObjectOfType<T>() => Engine.all.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component { }

    public class MonoBehaviour : Component
    {
        internal bool started;
        List<(float due, string method)> invokes = new();
        public void Invoke(string methodName, float time) => invokes.Add((Engine.time + time, methodName));
        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);
        internal void RunDueInvokes()
        {
            foreach (var i in invokes.Where(i => i.due <= Engine.time).ToArray()) { invokes.Remove(i); Send(i.method); }
        }
        internal void Send(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class CanvasGroup : Component { public float alpha = 1; public bool interactable = true, blocksRaycasts = true; }
    public class Sprite { public string name; }
    public class Font { }
    public static class AudioListener { public static float volume = 1; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
    public enum KeyCode { None = 0, Escape = 27 }
    public static class Input { public static bool GetKeyDown(KeyCode key) => Engine.key == key; }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs = File.Exists(FileName) ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]) : new();
        public static float GetFloat(string key, float defaultValue) => prefs.TryGetValue(key, out var v) ? float.Parse(v, InvariantCulture) : defaultValue;
        public static void SetFloat(string key, float value)
        {
            prefs[key] = value.ToString(InvariantCulture);
            // Rewrites the whole file on every set; Unity itself writes PlayerPrefs to disk on
            // Save or on quit.
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }
        public static int GetInt(string key, int defaultValue) => (int)GetFloat(key, defaultValue);
        public static void SetInt(string key, int value) => SetFloat(key, value);
    }

    public class AndroidJavaClass
    {
        Type type;
        public AndroidJavaClass(string className) => type = Type.GetType(className, true);
        public void CallStatic(string methodName, params object[] args) => CallStatic<object>(methodName, args);
        /// <summary>
        /// Unity calls a Java class on Android; this stub finds a .NET type of that name and calls
        /// its static method by reflection.
        /// </summary>
        public T CallStatic<T>(string methodName, params object[] args) => (T)type.GetMethod(methodName).Invoke(null, args);
    }
}
