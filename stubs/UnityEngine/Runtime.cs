// Stand-in for the Unity engine, not the engine itself: the frame loop, scene loading, coroutines,
// time, input, loading by name and the web request, as plain as the game's scripts allow.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The engine's own loop, driven by the host (the example).</summary>
    public static class Runtime
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroying = new List<Object>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
        static Action<int> buildScene;
        internal static int? loading;
        internal static AsyncOperation loadingAsync;

        /// <summary>A new run: nothing is left from an earlier one, the scripts' statics included, and scene 0 loads.</summary>
        public static void Start(Action<int> scenes)
        {
            objects.Clear();
            destroying.Clear();
            coroutines.Clear();
            PlayerPrefs.values.Clear();
            Time.frameCount = 0;
            Input.touches = new Touch[0];
            Physics.under = null;
            GUI.press = -1;
            GUI.drawn.Clear();
            AudioSource.played.Clear();
            AudioListener.volume = 1f;
            Application.quit = false;
            loading = null;
            loadingAsync = null;
            foreach (var t in AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(n => n.Name == "UnityEngine")).SelectMany(a => a.GetTypes())
                .Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
                foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                    f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            buildScene = scenes;
            Load(0);
        }

        /// <summary>One frame: Start where due, Update, coroutines, one GUI pass, a pending load, then Destroy.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            foreach (var c in Live().Where(c => !c.started))
            {
                c.started = true;
                Call(c, "Start");
            }
            foreach (var c in Live()) Call(c, "Update");
            foreach (var co in coroutines.ToArray())
            {
                if (co.owner.gameObject.destroyed || co.frame == Time.frameCount || !Ready(co.routine.Current)) continue;
                coroutines.Remove(co);
                StartCoroutine(co.owner, co.routine);
            }
            coroutines.RemoveAll(co => co.owner.gameObject.destroyed);
            GUI.drawn.Clear();
            GUI.buttons = 0;
            foreach (var c in Live()) Call(c, "OnGUI");
            GUI.press = -1;
            // An asynchronous load ends on its fourth frame, as progress rises by 0.25 a frame:
            // 0.25, 0.5, 0.75, 1.
            if (loadingAsync != null && (loadingAsync.progress += 0.25f) >= 1f) loading = loadingAsync.level;
            if (loading != null) Load(loading.Value);
            Flush();
        }

        static MonoBehaviour[] Live() => objects.Where(o => !o.destroyed).SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();

        static bool Ready(object wait) => wait switch
        {
            WaitForSeconds w => Time.time >= w.until,
            AsyncOperation a => a.isDone,
            _ => true,
        };

        static void Load(int level)
        {
            if (loadingAsync != null) loadingAsync.isDone = true;
            loading = null;
            loadingAsync = null;
            foreach (var o in objects.Where(o => !o.keep)) o.destroyed = true;
            objects.RemoveAll(o => o.destroyed);
            Application.loadedLevel = level;
            buildScene(level);
        }

        static void Flush()
        {
            // Only game objects are marked. A component passed to Destroy is dropped with no
            // effect, unlike Unity, which removes that component.
            foreach (var o in destroying.OfType<GameObject>()) o.destroyed = true;
            destroying.Clear();
            objects.RemoveAll(o => o.destroyed);
        }

        /// <summary>Runs a coroutine up to its next yield, as the engine does when one starts or resumes.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext()) coroutines.Add((owner, routine, Time.frameCount));
            }
            catch (Exception e)
            {
                Log(owner, "coroutine", e);
            }
        }

        /// <summary>Calls a script's method by name; an exception is printed and the frame goes on.</summary>
        internal static void Call(Component c, string name, object arg = null)
        {
            var m = c.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null || m.GetParameters().Length != (arg == null ? 0 : 1)) return;
            try
            {
                if (m.Invoke(c, arg == null ? null : new[] { arg }) is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
            }
            catch (TargetInvocationException e)
            {
                Log(c, name, e.InnerException);
            }
        }

        static void Log(Component c, string name, Exception e) => Console.WriteLine($"{e.GetType().Name} in {c.GetType().Name}.{name}: {e.Message}");
    }

    public static class Application
    {
        public static int loadedLevel;
        public static bool quit;

        public static void LoadLevel(int level) => Runtime.loading = level;

        public static AsyncOperation LoadLevelAsync(int level) => Runtime.loadingAsync = new AsyncOperation { level = level };

        public static void Quit() => quit = true;
    }

    public class AsyncOperation
    {
        internal int level;
        public float progress;
        public bool isDone;
    }

    public class WaitForSeconds
    {
        internal readonly float until;

        public WaitForSeconds(float seconds) => until = Time.time + seconds;
    }

    public static class Time
    {
        public static int frameCount;

        /// <summary>
        /// Fixed at 0.02 s, so time is frameCount × 0.02 and 50 frames make one second. Unity
        /// measures each frame instead.
        /// </summary>
        public static float deltaTime => 0.02f;

        public static float time => frameCount * deltaTime;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    /// <summary>The touches are fed by the host.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];
    }

    public struct Ray
    {
        public Vector2 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    /// <summary>A ray hits the object the host says is under the finger.</summary>
    public static class Physics
    {
        public static GameObject under;

        /// <summary>
        /// The ray is ignored: the object the host named is hit wherever the touch is.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit { transform = under?.transform };
            return under != null && !under.destroyed;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Found by the name Main Camera, whereas Unity looks for the MainCamera tag.
        /// </summary>
        public static Camera main => GameObject.Find("Main Camera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector2 position) => new Ray { origin = position };
    }

    public static class Screen
    {
        public static int width => 1280;

        public static int height => 800;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory and cleared by Start, whereas Unity keeps preferences across runs.
        /// </summary>
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// The machine name, not a device identifier as in Unity.
        /// </summary>
        public static string deviceUniqueIdentifier => Environment.MachineName;
    }

    /// <summary>Loads the files of Resources/ beside the program by name, the extension left out: images as textures or sprites, sounds as clips.</summary>
    public static class Resources
    {
        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type type)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            var file = Directory.GetFiles(folder).FirstOrDefault(f => Path.ChangeExtension(f, null) == Path.Combine(folder, path));
            if (file == null) return null;
            Object asset = Path.GetExtension(file) != ".png" ? new AudioClip() : type == typeof(Sprite) ? new Sprite() : new Texture2D();
            asset.name = path;
            return type.IsInstanceOfType(asset) ? asset : null;
        }
    }

    /// <summary>A real HTTP GET (honouring http_proxy); the stand-in waits for the reply, so it is done at once.</summary>
    public class WWW
    {
        public readonly string text = "";

        /// <summary>
        /// Blocks until the reply or the five-second timeout, and a failed request leaves text
        /// empty. Unity's WWW returns at once and fills text when the download finishes.
        /// </summary>
        public WWW(string url)
        {
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
                text = client.GetStringAsync(url).Result;
            }
            catch (AggregateException)
            {
            }
        }
    }
}
