// Stand-in for the Unity engine: the player loop that the host drives (Engine.Load and
// Engine.Frame), messages, coroutines, scenes, input, the console and the application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The objects made while a scene loads; null outside Load.</summary>
        internal static List<Object> made;
        internal static bool inFrame;
        internal static double time;
        internal static int frame;
        internal static readonly List<Routine> routines = new List<Routine>();
        static Collider2D hovered;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs build, then OnEnable of the assets and Awake of the objects it made.</summary>
        public static void Load(Action build)
        {
            made = new List<Object>();
            List<Object> loaded;
            try { build(); }
            finally { loaded = made; made = null; }
            foreach (var asset in loaded.OfType<ScriptableObject>()) Send(asset, "OnEnable");
            foreach (var go in loaded.OfType<GameObject>())
                if (go && go.activeInHierarchy)
                    foreach (var component in go.components.ToArray()) component.Wake();
        }

        public static void Frame(float seconds)
        {
            inFrame = true;
            time += seconds;
            frame++;
            var behaviours = Object.live.OfType<MonoBehaviour>().Where(b => b.isActiveAndEnabled).ToList();
            foreach (var b in behaviours)
            {
                if (b.started || !b.isActiveAndEnabled) continue;
                b.started = true;
                Send(b, "Start");
            }
            SendAll(behaviours, "FixedUpdate");
            var cam = Camera.main;
            var over = cam ? Physics2D.Raycast(cam.ScreenToWorldPoint(Input.mousePosition), Vector2.zero).collider : null;
            if (hovered && hovered != over) SendAll(behaviours.Where(b => b.gameObject == hovered.gameObject), "OnMouseExit");
            hovered = over;
            if (over) SendAll(behaviours.Where(b => b.gameObject == over.gameObject), "OnMouseOver");
            SendAll(behaviours, "Update");
            foreach (var r in routines.Where(r => r.frame < frame && time + 1e-4 >= r.due).ToList())
                if (routines.Contains(r)) Step(r);
            GUI.drawn.Clear();
            SendAll(behaviours, "OnGUI");
            Input.EndFrame();
            inFrame = false;
            if (SceneManagement.SceneManager.pending != null) SceneManagement.SceneManager.Load(SceneManagement.SceneManager.pending);
        }

        static void SendAll(IEnumerable<MonoBehaviour> behaviours, string message)
        {
            foreach (var b in behaviours.ToList())
                if (b.isActiveAndEnabled) Send(b, message);
        }

        /// <summary>Calls the message by reflection, private too; an exception is logged and the frame goes on.</summary>
        internal static void Send(Object target, string message)
        {
            var key = (target.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var type = key.Item1; method == null && type != null; type = type.BaseType)
                    method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[key] = method;
            }
            try { method?.Invoke(target, null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
        }

        internal sealed class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal string method;
            internal double due;
            internal float rate;
            internal int frame;
        }

        internal static Routine Add(MonoBehaviour owner, IEnumerator body, string method)
        {
            var r = new Routine { owner = owner, body = body, method = method, due = time, frame = frame };
            routines.Add(r);
            return r;
        }

        /// <summary>Resumes a coroutine up to its next yield, or calls a repeating invoke; both end with their object.</summary>
        internal static void Step(Routine r)
        {
            if (!r.owner) { routines.Remove(r); return; }
            r.frame = frame;
            if (r.body == null)
            {
                r.due += r.rate;
                Send(r.owner, r.method);
                return;
            }
            bool more = false;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message); }
            if (!more) { routines.Remove(r); return; }
            r.due = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum KeyCode { Space, I, F1, F9 }

    /// <summary>The host sets the mouse and presses buttons and keys; a press counts for one frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        static readonly HashSet<int> buttonsDown = new HashSet<int>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static void PressMouseButton(int button) => buttonsDown.Add(button);
        public static void PressKey(KeyCode key) { if (held.Add(key)) down.Add(key); }
        public static void ReleaseKey(KeyCode key) { if (held.Remove(key)) up.Add(key); }

        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        internal static void EndFrame()
        {
            buttonsDown.Clear();
            down.Clear();
            up.Clear();
        }
    }

    /// <summary>Prints to the console; repeats of one message are collapsed into a count.</summary>
    public static class Debug
    {
        static string last;
        static int repeats;

        public static void Log(object message) => Write(message == null ? "Null" : message.ToString());
        public static void LogWarning(object message) => Write("Warning: " + message);
        public static void LogError(object message) => Write("Error: " + message);

        static void Write(string line)
        {
            if (line == last) { repeats++; return; }
            if (repeats > 0) Console.WriteLine("  (" + repeats + " more times)");
            last = line;
            repeats = 0;
            Console.WriteLine(line);
        }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }

    public enum SystemLanguage { English, German }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builds = new Dictionary<string, Action>();
        static Scene active;
        internal static string pending;

        /// <summary>Stand-in only: the build settings, a scene's name and what builds it.</summary>
        public static void AddScene(string name, Action build) => builds[name] = build;

        public static Scene GetActiveScene() => active;

        /// <summary>At the end of the frame, or at once outside one.</summary>
        public static void LoadScene(string sceneName)
        {
            if (Engine.inFrame) pending = sceneName;
            else Load(sceneName);
        }

        /// <summary>
        /// Destroys every scene object that DontDestroyOnLoad does not keep, then builds the scene. Assets
        /// stay loaded, as Unity keeps those that the new scene uses.
        /// </summary>
        internal static void Load(string sceneName)
        {
            pending = null;
            foreach (var go in Object.live.OfType<GameObject>().Where(go => go.transform.parent == null && !go.kept).ToArray())
                Object.Destroy(go);
            active = new Scene { name = sceneName };
            Engine.Load(builds[sceneName]);
        }
    }
}
