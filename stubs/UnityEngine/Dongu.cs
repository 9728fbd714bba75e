// Engine stand-in (UnityEngine): the frame loop the host steps, scene loading, coroutines, time,
// Application and PlayerPrefs. Not the engine itself: scenes are built in code by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>The host's side: register scene builders, load a scene, step frames.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> delayed = new List<(Object, float)>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string pendingLoad;
        public static bool running { get; private set; }

        public static void RegisterScene(string name, Action builder) => builders[name] = builder;
        internal static void RequestLoad(string name) => pendingLoad = name;

        /// <summary>Destroys the scene, builds the named one, then Awake/OnEnable for everything active.</summary>
        public static void LoadScene(string name)
        {
            var builder = builders[name];
            running = false;
            foreach (var r in roots.ToList()) Object.Destroy(r);
            roots.Clear(); routines.Clear(); delayed.Clear();
            Application.loadedLevelName = name;
            builder();
            running = true;
            foreach (var r in roots.ToList()) if (r.activeInHierarchy) Activate(r, true);
        }

        internal static void Activate(GameObject go, bool onlyNew)
        {
            foreach (var t in go.transform.Tree().ToList())
                foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (t.gameObject.activeInHierarchy && !(onlyNew && mb.awoken)) Wake(mb);
        }
        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; mb.Call("Awake"); }
            if (mb.enabled && mb && mb.gameObject.activeInHierarchy) mb.Call("OnEnable");
        }

        static IEnumerable<MonoBehaviour> Live() => Object.FindObjectsOfType<MonoBehaviour>();
        static bool Runs(MonoBehaviour mb) => mb && mb.enabled && mb.gameObject.activeInHierarchy;

        /// <summary>One frame: Start, Update, coroutines, LateUpdate, OnGUI, then delayed destroys and a requested load.</summary>
        public static void Step(float dt = 0.02f)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            var all = Live().ToList();
            foreach (var mb in all) if (Runs(mb) && !mb.started) { mb.started = true; mb.Call("Start"); }
            foreach (var mb in all) if (Runs(mb) && mb.started) mb.Call("Update");
            foreach (var c in routines.ToList()) if (!c.Resume()) routines.Remove(c);
            foreach (var mb in all) if (Runs(mb) && mb.started) mb.Call("LateUpdate");
            // OnGUI runs once per frame here, and only with a Repaint event; Unity calls it
            // several times per frame, for Layout, Repaint and each input event.
            Event.current = new Event { type = EventType.Repaint };
            Graphics.drawn.Clear();
            foreach (var mb in all) if (Runs(mb) && mb.started) mb.Call("OnGUI");
            foreach (var d in delayed.Where(d => d.time <= Time.time).ToList()) { delayed.Remove(d); Object.Destroy(d.obj); }
            Input.EndFrame();
            if (pendingLoad != null) { var n = pendingLoad; pendingLoad = null; LoadScene(n); }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            if (c.MoveNext()) routines.Add(c);
            return c;
        }
    }

    /// <summary>Resumes on null, WaitForSeconds (scaled time) and WWW (when done); ends with its object.</summary>
    public sealed class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        float until;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        internal bool MoveNext()
        {
            if (!routine.MoveNext()) return false;
            if (routine.Current is WaitForSeconds w) until = Time.time + w.seconds;
            return true;
        }
        internal bool Resume()
        {
            if (!owner || !owner.gameObject.activeInHierarchy) return false;
            if (routine.Current is WaitForSeconds && Time.time < until) return true;
            if (routine.Current is WWW www && !www.isDone) return true;
            return MoveNext();
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>Set by Quit; the host reads it.</summary>
        public static bool quitRequested { get; set; }
        /// <summary>What OpenURL was given; there is no browser here.</summary>
        public static readonly List<string> openedURLs = new List<string>();

        /// <summary>
        /// Only sets the flag, so frames keep stepping until the host acts on it; in a Unity
        /// player, Quit ends the application.
        /// </summary>
        public static void Quit() => quitRequested = true;
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); openedURLs.Add(url); }
        /// <summary>Both load at the end of the current frame.</summary>
        public static void LoadLevel(string name) => Engine.RequestLoad(name);
        /// <summary>
        /// Returns nothing and acts exactly like LoadLevel, whereas Unity's LoadLevelAsync returns
        /// an AsyncOperation.
        /// </summary>
        public static void LoadLevelAsync(string name) => Engine.RequestLoad(name);
    }

    /// <summary>In memory for the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }
}
