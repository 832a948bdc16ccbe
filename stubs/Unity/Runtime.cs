// Stand-in for the Unity engine: Time, Application, Debug, PlayerPrefs, Input, Resources, audio, CanvasGroup and the yield instructions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;

        internal static void Reset()
        {
            deltaTime = 0;
            time = 0;
            fixedDeltaTime = 0.02f;
            timeScale = 1;
        }
    }

    public enum RuntimePlatform { Android, LinuxPlayer }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static string bundleIdentifier { get; set; } = "com.Company.ProductName";
        /// <summary>
        /// Always LinuxPlayer in this stub, whatever the host is.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Prints the address instead of opening it, as Unity would.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);

        public static void LogException(Exception exception) => Console.WriteLine("Exception: " + exception);
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    // Mouse state for the frame, set by the host's pointer calls (EngineLoop.PointerDown/Move/Up); only button 0 exists.
    public static class Input
    {
        static bool held, down, up;
        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;

        internal static void Apply(int kind, GameObject target, Vector2 delta)
        {
            if (kind == 1)
            {
                if (target != null) mousePosition = new Vector3(target.transform.position.x, target.transform.position.y, 0);
                held = down = true;
            }
            else if (kind == 2) mousePosition += (Vector3)delta;
            else if (kind == 3)
            {
                held = false;
                up = true;
            }
        }

        internal static void EndFrame() => down = up = false;

        internal static void Reset()
        {
            held = down = up = false;
            mousePosition = Vector3.zero;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<(Type, string), Object> loaded = new Dictionary<(Type, string), Object>();

        // No asset files exist: every path gives a blank placeholder named after it (the same one each time).
        public static T Load<T>(string path) where T : Object
        {
            if (!loaded.TryGetValue((typeof(T), path), out Object asset))
            {
                asset = (Object)Activator.CreateInstance(typeof(T), true);
                asset.name = path;
                loaded[(typeof(T), path)] = asset;
            }
            return (T)asset;
        }

        // Active and inactive objects alike.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray();

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            IEnumerable<Object> found = type == typeof(GameObject) ? EngineLoop.AllComponents().OfType<Transform>().Select(t => (Object)t.gameObject)
                : EngineLoop.AllComponents().Where(type.IsInstanceOfType);
            return found.ToArray();
        }

        internal static void Clear() => loaded.Clear();
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1;
        public float maxDistance { get; set; } = 500;
        /// <summary>
        /// Stays true until Stop in this stub, while Unity turns it false when a clip without loop
        /// ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (clip == null) return;
            isPlaying = true;
            Console.WriteLine("[sound] " + clip.name + (loop ? " (loop)" : ""));
        }

        public void Stop() => isPlaying = false;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
        public bool interactable { get; set; } = true;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal System.Collections.IEnumerator routine;
        internal object wait;
        internal float resumeAt;
        internal int frame, phase;
        internal bool done;
        internal Coroutine() { }
    }

    // Immediate-mode GUI layout; nothing is drawn here.
    public static class GUILayout
    {
        public static void Space(float pixels) { }
    }
}
