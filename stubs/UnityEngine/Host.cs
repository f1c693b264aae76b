// Stand-in for the Unity engine: not Unity's code. This is the player loop that the Unity player runs,
// with the few members a host (the example, the tests) needs: register a scene builder, load a scene,
// press a key, step a frame. Nothing is drawn and nothing is heard.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the loaded scene frame by frame: Awake when an object comes to life, Start before its first
    /// update, then each frame FixedUpdate, trigger checks, Update, due Invokes, due Destroys and a pending
    /// scene load.
    /// </summary>
    public static class Host
    {
        /// <summary>One frame is one step of this many seconds (before Time.timeScale).</summary>
        public const float FrameSeconds = 0.02f;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<GameObject> live = new List<GameObject>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
        static readonly List<Action> endOfFrame = new List<Action>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static string pendingScene;
        static double now;

        /// <summary>Set by Application.Quit: the host's loop ends.</summary>
        public static bool QuitRequested { get; set; }

        /// <summary>The live objects of the loaded scene, in the order they came to life.</summary>
        public static IReadOnlyList<GameObject> Objects => live;

        /// <summary>The file PlayerPrefs are kept in: PLAYERPREFS_FILE, else player.prefs in the working folder.</summary>
        public static string PrefsPath
        {
            get => PlayerPrefs.path;
            set { PlayerPrefs.path = value; PlayerPrefs.values = null; }
        }

        public static void RegisterScene(string name, Action build) => builders[name] = build;

        /// <summary>Takes an object built by a scene builder out of the scene: an asset, never found, no calls.</summary>
        public static GameObject KeepAsPrefab(GameObject go)
        {
            live.Remove(go);
            return go;
        }

        /// <summary>Loads a scene now: the old scene's objects go, the builder runs, then every Awake.</summary>
        public static void LoadScene(string name)
        {
            foreach (var go in live) go.destroyed = true;
            live.Clear();
            pendingScene = null;
            invokes.Clear();
            destroys.Clear();
            touching.Clear();
            builders[name]();
            foreach (var go in live.ToArray()) Awake(go);
        }

        /// <summary>The key is down during the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>Runs frames for that many seconds of frame time, or until Application.Quit.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameSeconds) && !QuitRequested; i++) Frame();
        }

        public static void Frame()
        {
            (down, pressed) = (pressed, down);
            pressed.Clear();
            Time.deltaTime = FrameSeconds * Time.timeScale;
            now += Time.deltaTime;
            Phase("FixedUpdate");
            Triggers();
            Phase("Update");
            var due = invokes.Where(i => i.due <= now + 1e-4).OrderBy(i => i.due).ToList();
            invokes.RemoveAll(i => i.due <= now + 1e-4);
            foreach (var i in due) Call(i.target, i.method);
            var reports = endOfFrame.ToArray();
            endOfFrame.Clear();
            foreach (var report in reports) report();
            foreach (var go in destroys.Where(d => d.Value <= now + 1e-4).Select(d => d.Key).ToList())
            {
                destroys.Remove(go);
                go.destroyed = true;
                live.Remove(go);
                invokes.RemoveAll(i => i.target.gameObject == go);
            }
            down.Clear();
            if (pendingScene != null) LoadScene(pendingScene);
        }

        internal static void AtEndOfFrame(Action report) => endOfFrame.Add(report);

        internal static void Awake(GameObject go)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray()) Call(mb, "Awake");
        }

        internal static void Invoke(MonoBehaviour target, string method, float time) => invokes.Add((target, method, now + time));

        internal static void Destroy(GameObject go, float time)
        {
            if (go.destroyed) return;
            var due = now + time;
            if (!destroys.TryGetValue(go, out var earlier) || due < earlier) destroys[go] = due;
        }

        static void Phase(string method)
        {
            var scripts = live.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var mb in scripts.Where(mb => !mb.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (var mb in scripts.Where(mb => mb.enabled)) Call(mb, method);
        }

        static void Triggers()
        {
            var bodies = live.Select(go => go.GetComponent<BoxCollider2D>()).Where(box => box != null && box.enabled).ToList();
            var overlapping = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            var entering = new List<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    var pair = (bodies[i], bodies[j]);
                    if (!Overlap(bodies[i], bodies[j])) continue;
                    overlapping.Add(pair);
                    if (!touching.Contains(pair)) entering.Add(pair);
                }
            touching = overlapping;
            foreach (var (a, b) in entering)
            {
                Enter(a.gameObject, b);
                Enter(b.gameObject, a);
            }
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            Vector3 ka = a.transform.localScale, kb = b.transform.localScale;
            return Math.Abs(pa.x - pb.x) * 2 < a.size.x * Math.Abs(ka.x) + b.size.x * Math.Abs(kb.x)
                && Math.Abs(pa.y - pb.y) * 2 < a.size.y * Math.Abs(ka.y) + b.size.y * Math.Abs(kb.y);
        }

        static void Enter(GameObject go, Collider2D other)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray()) Call(mb, "OnTriggerEnter2D", other);
        }

        /// <summary>Calls a script's method of that name, of any access, as the engine does; an exception is
        /// logged and the loop goes on.</summary>
        static void Call(MonoBehaviour target, string name, params object[] args)
        {
            var type = target.GetType();
            if (!methods.TryGetValue((type, name), out var method))
            {
                var types = args.Length == 0 ? Type.EmptyTypes : new[] { typeof(Collider2D) };
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, types, null);
                methods[(type, name)] = method;
            }
            try
            {
                method?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{type.Name}.{name}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }
    }
}
