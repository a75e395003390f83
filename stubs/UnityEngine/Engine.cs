// Stand-in for the Unity engine (not rebuilt): the scene's object list, the frame loop at 50 frames a second,
// Invoke by name in scaled time, trigger overlaps of sphere and capsule colliders, time, input set by the host,
// and the application services the scripts call. No renderer, no audio output, no rigid bodies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the scene in fixed frames of 0.02 s. Reset clears all shared state, objects made
    /// afterwards stay asleep until Load wakes them with Awake and OnEnable, and Run or Frame then
    /// advance time. Each frame takes the host's pending input and calls Start on scripts that are
    /// on and not yet started. It then runs as many FixedUpdate and trigger steps as scaled time
    /// allows, followed by Update, the due invokes, LateUpdate and the removal of destroyed
    /// objects. Script methods are found by name through reflection, up the class chain to
    /// MonoBehaviour, and cached per type.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static bool loading;
        static int frameCount;
        static float fixedAccumulator;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> Objects => objects.ToArray();

        // Forgets the scene; objects made after this wake only at Load, as when a scene is loaded.
        public static void Reset()
        {
            objects.Clear(); behaviours.Clear(); destroyed.Clear(); invokes.Clear();
            Physics.touching.Clear();
            Time.Reset(); Input.Clear();
            Application.openedURL = null; ScreenCapture.written.Clear(); Audio.AudioMixerSnapshot.active = null;
            frameCount = 0; fixedAccumulator = 0f;
            loading = true;
        }

        // Wakes every active object (Awake, then OnEnable, script by script), roots and children in creation order.
        public static void Load()
        {
            loading = false;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && go.activeInHierarchy) Activate(go);
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Frame();
        }

        public static void Frame()
        {
            frameCount++;
            Input.BeginFrame();
            RunStarts();
            fixedAccumulator += FrameTime * Time.timeScale;
            float frameStart = Time.time;
            while (Time.timeScale > 0f && fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.fixedTime += Time.fixedDeltaTime;
                Time.time = Time.fixedTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Call("FixedUpdate");
                Physics.Step();
                RunStarts();
            }
            // deltaTime in Update is always 0.02 s times timeScale, whereas Unity measures the
            // real time between frames.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time = frameStart + Time.deltaTime;
            Time.frameCount = frameCount;
            Call("Update");
            RunInvokes();
            Call("LateUpdate");
            EndOfFrame();
            Input.EndFrame();
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            MethodInfo m = null;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                    x => x.Name == name);
            return methods[(type, name)] = m;
        }

        internal static void Send(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return;
            try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        static void Call(string name)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.on && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, name);
        }

        static void RunStarts()
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.on && !mb.started && !mb.destroyed)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled && !mb.on && mb.gameObject.activeInHierarchy)
            {
                mb.on = true;
                Send(mb, "OnEnable");
            }
        }

        static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && go.activeInHierarchy) Wake(mb);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeInHierarchy) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.on)
                {
                    mb.on = false;
                    Send(mb, "OnDisable");
                }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
        }

        internal static void ActivityChanged(GameObject go, bool was)
        {
            if (loading) return;
            bool now = go.activeInHierarchy;
            if (now && !was) Activate(go);
            else if (was && !now) Deactivate(go);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (loading || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled) Wake(mb);
            else if (mb.on)
            {
                mb.on = false;
                Send(mb, "OnDisable");
            }
        }

        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due, repeat;
            public int frame;
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
        {
            if (Method(target.GetType(), method) == null)
            {
                Debug.LogError($"Trying to Invoke method: {target.GetType().Name}.{method} couldn't be called.");
                return;
            }
            invokes.Add(new Invocation { target = target, method = method, due = Time.time + time, repeat = repeat, frame = frameCount });
        }

        // Due invokes in scaled time, each at most once a frame, never in the frame that scheduled it.
        static void RunInvokes()
        {
            List<Invocation> due = invokes.FindAll(i => i.due <= Time.time + 1e-5f && i.frame < frameCount);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (Invocation i in due)
            {
                if (!invokes.Contains(i)) continue;
                if (i.target.destroyed) { invokes.Remove(i); continue; }
                if (i.repeat > 0f) i.due += i.repeat; else invokes.Remove(i);
                Send(i.target, i.method);
            }
        }

        static void EndOfFrame()
        {
            foreach (Object o in destroyed.ToArray())
            {
                if (o is GameObject go) Remove(go);
                else if (o is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                    if (c is MonoBehaviour mb) behaviours.Remove(mb);
                }
            }
            destroyed.Clear();
        }

        static void Remove(GameObject go)
        {
            if (go.activeInHierarchy) Deactivate(go);
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            go.transform.parent?.children.Remove(go.transform);
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb) behaviours.Remove(mb);
            }
            objects.Remove(go);
        }
    }

    public static class Time
    {
        public static float time, deltaTime, fixedTime;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = Engine.FrameTime;
        public static int frameCount;
        internal static void Reset()
        {
            time = deltaTime = fixedTime = 0f;
            timeScale = 1f; fixedDeltaTime = Engine.FrameTime; frameCount = 0;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public TouchPhase phase;
    }
    /// <summary>
    /// Only None and the letters A to Z exist here, with Unity's numbers; Unity defines many more
    /// keys.
    /// </summary>
    public enum KeyCode { None = 0, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    // Input set by the host: a touch or a key press that takes effect on the next frame.
    public static class Input
    {
        static int pendingTaps, taps;
        static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();

        public static void Tap() => pendingTaps++;
        public static void Press(KeyCode key) => pendingKeys.Add(key);

        public static int touchCount => taps;
        /// <summary>
        /// Every index gives a touch in phase Began with nothing else set, whereas Unity returns
        /// the actual touch at that index, with its position and finger id.
        /// </summary>
        public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began };
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        internal static void BeginFrame()
        {
            taps = pendingTaps; pendingTaps = 0;
            keys.UnionWith(pendingKeys); pendingKeys.Clear();
        }
        internal static void EndFrame() { taps = 0; keys.Clear(); }
        internal static void Clear() { pendingTaps = 0; pendingKeys.Clear(); EndFrame(); }
    }

    public static class Application
    {
        public static int targetFrameRate;
        // The kept value: the last address the game opened.
        public static string openedURL;
        // The data folder comes from the setting GAME_DATA (a "data" folder in the working directory otherwise).
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "data");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        /// <summary>
        /// The address is only recorded, whereas Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => openedURL = url;
    }

    public static class ScreenCapture
    {
        // The kept value: the files written, in order. Each is a blank placeholder image (no renderer).
        public static readonly List<string> written = new List<string>();
        // A black 1x1 PNG.
        static readonly byte[] blank = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg==");
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(Path.IsPathRooted(filename) ? filename : Path.Combine(Application.persistentDataPath, filename), blank);
            written.Add(filename);
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Both write a line to standard error, whereas Unity writes to its console and log.
        /// </summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
    }

    // Trigger overlaps: each fixed step, enabled colliders on active objects, as capsules (a sphere is a capsule
    // of no length), in world space. A new overlap sends OnTriggerEnter, an ended one OnTriggerExit, to every
    // script on each of the two objects, disabled ones too. The overlaps a step begins are sent in the order the
    // collider that moved more reached them, and none to a collider that an earlier message switched off.
    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<Collider, Vector3> lastCentre = new Dictionary<Collider, Vector3>();

        /// <summary>
        /// Every pair of enabled colliders on different active objects is checked and told, whether
        /// or not isTrigger is set and with no rigid body needed. Unity sends trigger messages only
        /// when one collider is a trigger and a rigid body takes part.
        /// </summary>
        internal static void Step()
        {
            List<(Collider c, Vector3 a, Vector3 b, float r, Vector3 from, float moved)> live = new List<(Collider, Vector3, Vector3, float, Vector3, float)>();
            foreach (GameObject go in Engine.objects)
                if (go.activeInHierarchy)
                    foreach (Component comp in go.components)
                        if (comp is Collider col && col.enabled)
                        {
                            col.World(out Vector3 a, out Vector3 b, out float r);
                            Vector3 from = lastCentre.TryGetValue(col, out Vector3 centre) ? centre : a;
                            live.Add((col, a, b, r, from, (from - (a + b) / 2f).sqrMagnitude));
                        }
            Dictionary<(Collider, Collider), float> now = new Dictionary<(Collider, Collider), float>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    var p = live[i]; var q = live[j];
                    if (p.c.gameObject == q.c.gameObject) continue;
                    float reach = p.r + q.r;
                    if (SegmentDistanceSqr(p.a, p.b, q.a, q.b, out float s, out float t) > reach * reach) continue;
                    now[(p.c, q.c)] = p.moved >= q.moved ? (p.a + (p.b - p.a) * s - p.from).sqrMagnitude : (q.a + (q.b - q.a) * t - q.from).sqrMagnitude;
                }
            lastCentre.Clear();
            foreach (var l in live) lastCentre[l.c] = (l.a + l.b) / 2f;
            List<(Collider, Collider)> ended = new List<(Collider, Collider)>();
            foreach (var pair in touching) if (!now.ContainsKey(pair)) ended.Add(pair);
            List<(Collider, Collider)> began = new List<(Collider, Collider)>();
            foreach (var pair in now.Keys) if (!touching.Contains(pair)) began.Add(pair);
            began.Sort((x, y) => now[x].CompareTo(now[y]));
            touching.Clear();
            touching.UnionWith(now.Keys);
            foreach (var (a, b) in began)
                if (Alive(a) && Alive(b)) Tell(a, b, "OnTriggerEnter");
                else touching.Remove((a, b));
            foreach (var (a, b) in ended)
                if (Alive(a) && Alive(b)) Tell(a, b, "OnTriggerExit");
        }

        static bool Alive(Collider c) => c.enabled && !c.destroyed && c.gameObject.activeInHierarchy;

        static void Tell(Collider a, Collider b, string message)
        {
            foreach (Component c in a.gameObject.components.ToArray()) if (c is MonoBehaviour mb) Engine.Send(mb, message, b);
            foreach (Component c in b.gameObject.components.ToArray()) if (c is MonoBehaviour mb) Engine.Send(mb, message, a);
        }

        // The squared distance between two segments, and where along each (0..1) they come nearest.
        static float SegmentDistanceSqr(Vector3 p1, Vector3 q1, Vector3 p2, Vector3 q2, out float s, out float t)
        {
            Vector3 d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
            float a = Vector3.Dot(d1, d1), e = Vector3.Dot(d2, d2), f = Vector3.Dot(d2, r);
            s = t = 0f;
            if (a <= 1e-9f && e <= 1e-9f) return r.sqrMagnitude;
            if (a <= 1e-9f) t = Mathf.Clamp01(f / e);
            else
            {
                float c = Vector3.Dot(d1, r);
                if (e <= 1e-9f) { t = 0f; s = Mathf.Clamp01(-c / a); }
                else
                {
                    float b = Vector3.Dot(d1, d2), den = a * e - b * b;
                    s = den > 1e-9f ? Mathf.Clamp01((b * f - c * e) / den) : 0f;
                    t = (b * s + f) / e;
                    if (t < 0f) { t = 0f; s = Mathf.Clamp01(-c / a); }
                    else if (t > 1f) { t = 1f; s = Mathf.Clamp01((b - c) / a); }
                }
            }
            return (p1 + d1 * s - (p2 + d2 * t)).sqrMagnitude;
        }
    }
}
