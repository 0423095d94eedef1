// Stand-in of Unity's engine services: Time, Screen, Input, Application, Debug, PlayerPrefs,
// Resources, the immediate-mode GUI and the coroutine yields. Input comes from the host (Player).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)World.time; } }

        /// <summary>
        /// The fixed step inside FixedUpdate, the frame's length elsewhere.
        /// </summary>
        public static float deltaTime { get { return World.deltaTime; } }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1080;
        public static int height { get; internal set; } = 1920;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>
    /// As on a phone, the first touch also drives the mouse: Began is a press, Ended a release, and
    /// the mouse position follows it.
    /// </summary>
    public static class Input
    {
        static Touch[] current = new Touch[0];
        static bool pressed, held, released;
        internal static Vector2? guiClick;

        public static Vector3 acceleration { get; internal set; }
        public static Vector3 mousePosition { get; private set; }
        public static Touch[] touches { get { return (Touch[])current.Clone(); } }
        public static int touchCount { get { return current.Length; } }

        public static Touch GetTouch(int index) { return current[index]; }

        public static bool GetMouseButton(int button) { return button == 0 && held; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }

        public static bool GetMouseButtonUp(int button) { return button == 0 && released; }

        internal static void Feed(Touch[] frameTouches)
        {
            current = frameTouches;
            pressed = held = released = false;
            guiClick = null;
            if (current.Length == 0) return;
            Touch first = current[0];
            mousePosition = first.position;
            pressed = first.phase == TouchPhase.Began;
            released = first.phase == TouchPhase.Ended || first.phase == TouchPhase.Canceled;
            held = !released;
            if (first.phase == TouchPhase.Ended) guiClick = new Vector2(first.position.x, Screen.height - first.position.y);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>
        /// Destroys every object that DontDestroyOnLoad does not keep; building the new scene is the
        /// host's part.
        /// </summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject go in World.objects)
                if (go.transform.parent == null && !go.keep) World.Destroy(go);
            loadedLevelName = name;
        }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

#if DEBUG
        public static bool isDebugBuild { get { return true; } }
#else
        public static bool isDebugBuild { get { return false; } }
#endif
    }

    /// <summary>
    /// Kept in a file beside the program, written on every change, so a new start reads back what
    /// the last one wrote.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"); } }

        internal static void Load()
        {
            values = new Dictionary<string, string>();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null) Load();
                return values;
            }
        }

        static void Set(string key, string typedValue)
        {
            Values[key] = typedValue;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }

        static string Get(string key, char type)
        {
            string v;
            return Values.TryGetValue(key, out v) && v[0] == type ? v.Substring(1) : null;
        }

        public static void SetInt(string key, int value) { Set(key, "i" + value.ToString(CultureInfo.InvariantCulture)); }

        public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture)); }

        public static void SetString(string key, string value) { Set(key, "s" + value); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            string v = Get(key, 'i');
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string v = Get(key, 'f');
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(FilePath);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class ScriptableObject : Object { }

    /// <summary>
    /// Resources/NAME.txt beside the program, as a TextAsset.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (typeof(T) != typeof(TextAsset) || !File.Exists(file)) return null;
            return new TextAsset { name = path, text = File.ReadAllText(file) } as T;
        }
    }

    public class GUISkin : ScriptableObject { }

    public class GUIStyle
    {
        public static GUIStyle none { get; } = new GUIStyle();
    }

    /// <summary>
    /// Draws nothing. A button is clicked when the frame's touch ends inside its rect, with GUI y
    /// counted from the top of the screen.
    /// </summary>
    public static class GUI
    {
        public static GUISkin skin;

        public static void Box(Rect position, string text) { }

        public static bool Button(Rect position, string text)
        {
            return Input.guiClick.HasValue && position.Contains(Input.guiClick.Value);
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
        {
            return scrollPosition;
        }

        public static void EndScrollView() { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }
}
