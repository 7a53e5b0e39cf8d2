// Stand-in for the Unity engine's services (UnityEngine): PlayerPrefs kept in memory, level
// loading that records the level (the host builds the next scene), time, logging, assets, the
// screen, cameras, colliders, renderers, audio, textures and the immediate-mode GUI, with only
// the members the project's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }

        public static int GetInt(string key) { return Get(key, 0); }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }

        public static void SetFloat(string key, float value) { values[key] = value; }

        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        public static string GetString(string key) { return Get(key, string.Empty); }

        public static void SetString(string key, string value) { values[key] = value; }

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static void DeleteKey(string key) { values.Remove(key); }

        public static void DeleteAll() { values.Clear(); }

        /// <summary>
        /// Does nothing, since values live only in memory, while Unity writes the prefs to disk
        /// here.
        /// </summary>
        public static void Save() { }
    }

    public static class Application
    {
        internal static readonly List<string> levels = new List<string>();

        public static string loadedLevelName { get; internal set; } = string.Empty;

        public static int loadedLevel { get; internal set; }

        /// <summary>Records the level; the host builds its scene.</summary>
        public static void LoadLevel(string name)
        {
            if (!levels.Contains(name)) levels.Add(name);
            loadedLevelName = name;
            loadedLevel = levels.IndexOf(name);
            Host.LevelLoads.Add(name);
            Debug.Log("LoadLevel " + name);
        }

        public static void LoadLevel(int index)
        {
            // An index past the recorded levels loads a level named by its digits, while Unity
            // reports an error for an index that is not in its build list.
            LoadLevel(index < levels.Count ? levels[index] : index.ToString());
        }
    }

    public static class Time
    {
        internal static double now;

        public static float time { get { return (float)now; } }

        public static float deltaTime { get; internal set; }

        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Log.Add(message == null ? "Null" : message.ToString()); }

        public static void LogWarning(object message) { Log(message); }

        /// <summary>
        /// Warnings and errors land in the same log as plain messages with nothing to tell them
        /// apart, unlike Unity, which marks each entry with its type.
        /// </summary>
        public static void LogError(object message) { Log(message); }
    }

    public static class Resources
    {
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return Host.allObjects.FindAll(o => type.IsInstanceOfType(o) && !o.destroyed).ToArray();
        }

        /// <summary>The host tracks no references, so nothing counts as unused.</summary>
        public static void UnloadUnusedAssets() { }

        public static void UnloadAsset(Object assetToUnload) { Host.DestroyNow(assetToUnload); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed and writable here, while Unity reports the real display size and offers no setter.
        /// </summary>
        public static int width = 1024;
        public static int height = 768;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                // The camera's enabled flag is not checked, though Unity's main camera skips
                // disabled cameras.
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        float Focal { get { return Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3(Screen.width / 2f + v.x / v.z * Focal, Screen.height / 2f + v.y / v.z * Focal, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 v = new Vector3((p.x - Screen.width / 2f) * p.z / Focal, (p.y - Screen.height / 2f) * p.z / Focal, p.z);
            return transform.rotation * v + transform.position;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 size = Vector3.one;

        public Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale)); } }
    }

    public class CharacterController : Collider { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public int playCount;

        /// <summary>
        /// Only counts the calls and plays no sound, unlike Unity.
        /// </summary>
        public void Play() { playCount++; }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class GUIContent
    {
        public string text;
        public Texture image;

        public GUIContent(string text) { this.text = text; }

        public GUIContent(Texture image) { this.image = image; }
    }

    public class GUIStyle
    {
        /// <summary>A texture's own size; text at 8 by 16 pixels a character.</summary>
        public Vector2 CalcSize(GUIContent content)
        {
            if (content.image != null) return new Vector2(content.image.width, content.image.height);
            return new Vector2(8f * (content.text ?? string.Empty).Length, 16f);
        }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    /// <summary>Records what OnGUI draws in the frame, in order.</summary>
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static Color color = Color.white;
        public static readonly List<KeyValuePair<Rect, object>> drawn = new List<KeyValuePair<Rect, object>>();

        internal static void BeginFrame()
        {
            drawn.Clear();
            color = Color.white;
        }

        public static void DrawTexture(Rect position, Texture image) { drawn.Add(new KeyValuePair<Rect, object>(position, image)); }

        public static void Label(Rect position, string text) { drawn.Add(new KeyValuePair<Rect, object>(position, text)); }
    }
}
