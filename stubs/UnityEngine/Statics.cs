// Stand-in for the Unity engine (UnityEngine): input, screen, GUI, application, time, logging,
// saved preferences and ray casts. The host sets Input for each frame. See ../../README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static List<KeyCode> keysDown = new List<KeyCode>();

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// An axis missing from axes gives 0 here, where Unity throws an ArgumentException for an
        /// axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { float value; return axes.TryGetValue(axisName, out value) ? value : 0f; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    public static class GUI
    {
        /// <summary>True when a finger is lifted inside the rect (GUI coordinates, origin top left).</summary>
        public static bool Button(Rect position, string text)
        {
            // Unlike Unity's GUI.Button, this draws nothing and ignores text, and it counts only a
            // touch that ends inside the rect, with y flipped from screen to GUI coordinates.
            foreach (Touch t in Input.touches)
                if (t.phase == TouchPhase.Ended && position.Contains(new Vector2(t.position.x, Screen.height - t.position.y)))
                    return true;
            return false;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get { return Engine.levelName; } }

        /// <summary>The scene is replaced at the start of the next frame.</summary>
        public static void LoadLevel(int index) { Engine.pendingLevel = index; }

        /// <summary>
        /// Prints the address, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Physics
    {
        /// <summary>The nearest active collider that a ray along +z crosses.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            // Unlike Unity, ray.direction is ignored: each collider is an axis-aligned box hit by
            // a ray along +z only, and the smallest min.z wins.
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                Vector3 min = c.min, max = c.max;
                if (ray.origin.x >= min.x && ray.origin.x <= max.x && ray.origin.y >= min.y && ray.origin.y <= max.y
                    && max.z >= ray.origin.z && min.z < nearest)
                {
                    nearest = min.z;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>Saved keys, kept in a text file in the working directory: key, type and value a line.</summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static bool HasKey(string key) { return Load().ContainsKey(key); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static void DeleteAll()
        {
            Load().Clear();
            Save();
        }

        static T Get<T>(string key, T fallback)
        {
            object value;
            return Load().TryGetValue(key, out value) && value is T ? (T)value : fallback;
        }

        static void Set(string key, object value)
        {
            Load()[key] = value;
            Save();
        }

        static Dictionary<string, object> Load()
        {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] f = line.Split('\t');
                    if (f[1] == "int") values[f[0]] = int.Parse(f[2], CultureInfo.InvariantCulture);
                    else if (f[1] == "float") values[f[0]] = float.Parse(f[2], CultureInfo.InvariantCulture);
                    else values[f[0]] = f[2];
                }
            return values;
        }

        static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in values)
            {
                string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                lines.Add(kv.Key + "\t" + type + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(path, lines);
        }
    }
}
