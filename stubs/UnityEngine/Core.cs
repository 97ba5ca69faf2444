// Stand-in for the Unity engine (UnityEngine): values, time, random, maths, logging, PlayerPrefs,
// Application, Screen, Resources (blank placeholders) and the plain holders the scripts name.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public float x, y, z;
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { x = x, y = y, z = z }; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color green { get { return new Color(0, 1, 0); } }
    }

    public enum TextAnchor { UpperCenter, UpperRight, LowerCenter, LowerRight }
    public enum RuntimePlatform { WindowsEditor, IPhonePlayer, LinuxPlayer }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int f) { return Math.Abs(f); }
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
        public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
        public static float Min(float a, float b) { return Math.Min(a, b); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
    }

    public static class Random
    {
        public static System.Random source = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
    }

    public static class Time
    {
        public static float time, deltaTime, realtimeSinceStartup;
        public static float fixedDeltaTime = 0.02f;
    }

    public interface ILogger { void Log(object message); }

    public static class Debug
    {
        class Logger : ILogger { public void Log(object message) { Debug.Log(message); } }
        public static ILogger unityLogger = new Logger();
        /// <summary>Where the log goes (the Player's standard output).</summary>
        public static Action<string> output = Console.WriteLine;
        public static void Log(object message) { output("[log] " + message); }
        public static void LogWarning(object message) { output("[warning] " + message); }
        public static void LogException(Exception e) { output("[exception] " + e); }
    }

    public static class Application
    {
        public static string persistentDataPath = Path.GetFullPath("data");
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool isEditor = false;
        public static string productName = "Game";
        public static bool quit;
        public static void Quit() { quit = true; }
    }

    public static class Screen
    {
        public static int width = 720, height = 1280, sleepTimeout;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, string> Values()
        {
            if (values != null) return values;
            values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) values[line.Substring(0, i)] = Uri.UnescapeDataString(line.Substring(i + 1));
                }
            return values;
        }

        static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            List<string> lines = new List<string>();
            foreach (var kv in values) lines.Add(kv.Key + "=" + Uri.EscapeDataString(kv.Value));
            File.WriteAllLines(FilePath, lines);
        }

        /// <summary>Forgets what was read, so the next call reads the data folder again.</summary>
        public static void Reload() { values = null; }

        public static int GetInt(string key, int def = 0) { return Values().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : def; }
        public static void SetInt(string key, int value) { Values()[key] = value.ToString(); Save(); }
        public static string GetString(string key, string def = "") { return Values().TryGetValue(key, out string v) ? v : def; }
        public static void SetString(string key, string value) { Values()[key] = value; Save(); }
    }

    public static class Resources
    {
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>A blank placeholder named by its path (the art and the prefabs are not here).</summary>
        public static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject))
            {
                if (!prefabs.TryGetValue(path, out GameObject prefab))
                {
                    prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                    prefab.madeByEngine = true;
                    Engine.roots.Remove(prefab);
                    prefabs[path] = prefab;
                }
                return prefab;
            }
            Object blank = (Object)Activator.CreateInstance(type);
            blank.name = path;
            return blank;
        }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
    }

    /// <summary>A blank placeholder, as wide as the adventure map art that ExploreMono measures.</summary>
    public class Sprite : Object { public float width = 3008; }
    public class AudioClip : Object { }

    public class Camera : Behaviour
    {
        static Camera main_;
        public static Camera main
        {
            get
            {
                if (main_ == null) main_ = new GameObject("Main Camera").AddComponent<Camera>();
                return main_;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void PlayOneShot(AudioClip c) { }
        public void Stop() { isPlaying = false; }
    }

    public struct AnimatorStateInfo { public float normalizedTime; }

    public class Animator : Behaviour
    {
        public float speed = 1;
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string lastTrigger;
        public void SetBool(string key, bool value) { bools[key] = value; }
        public void SetTrigger(string key) { lastTrigger = key; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { normalizedTime = 1 }; }
    }

    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases() { }
    }

    public static class GUIUtility
    {
        public static string systemCopyBuffer;
    }

    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public Type type; public RequireComponent(Type t) { type = t; } }
}
