// Stand-in for the Unity engine: the frame loop that the host drives, with scene loading,
// messages, coroutines, invokes, mouse clicks and trigger events; plus Application, Time and Input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The engine's side of the frame loop. The host registers scenes, sets input and steps frames.</summary>
    public static class Engine
    {
        public const float FixedStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static int? levelToLoad;
        static float fixedTime;
        internal static bool InScene = true;

        /// <summary>Error lines written by the engine (e.g. a message that no script received).</summary>
        public static readonly List<string> Errors = new List<string>();

        internal sealed class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }
        sealed class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public float resumeAt; public Coroutine waitFor; public Coroutine handle; }

        /// <summary>Host: empties the scene and every engine setting, as a fresh start of the program.</summary>
        public static void Reset(string playerPrefsFile)
        {
            objects.Clear(); toAwaken.Clear(); destroyQueue.Clear(); invokes.Clear(); routines.Clear(); scenes.Clear(); touching.Clear(); Errors.Clear();
            levelToLoad = null; fixedTime = 0; InScene = true;
            Time.Reset(); Input.Reset(); Screen.Reset(); Application.Reset(); RenderSettings.Reset(); QualitySettings.Reset();
            PlayerPrefs.Open(playerPrefsFile);
        }

        /// <summary>Host: the builder of level n's objects, run when that level loads.</summary>
        public static void RegisterScene(int level, Action build) => scenes[level] = build;

        /// <summary>Host: makes an object that is not in the scene (an asset), to be copied with Instantiate.</summary>
        public static GameObject Prefab(string name, Action<GameObject> build)
        {
            InScene = false;
            try { var g = new GameObject(name, false); build?.Invoke(g); return g; }
            finally { InScene = true; }
        }

        /// <summary>Host: every live object of the scene.</summary>
        public static IEnumerable<GameObject> SceneObjects => objects.Where(g => !g.destroyed).ToList();

        /// <summary>Host: runs one frame of deltaTime seconds (scaled by Time.timeScale).</summary>
        public static void Step(float deltaTime = 1 / 60f)
        {
            Time.Advance(deltaTime);
            AwakenAdded();
            // Scripts added during this frame start in the next one, so one list serves the whole frame.
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour b in scripts) if (!b.started && b.enabled) { b.started = true; Call(b, "Start", null, false); }
            fixedTime += Time.deltaTime;
            while (fixedTime >= FixedStep - 1e-6f)
            {
                fixedTime -= FixedStep;
                foreach (MonoBehaviour b in scripts) if (b.enabled && b.started) Call(b, "FixedUpdate", null, false);
                Triggers();
            }
            if (Input.GetMouseButtonDown(0)) MouseDown(Input.mousePosition);
            foreach (MonoBehaviour b in scripts) if (b.enabled && b.started) Call(b, "Update", null, false);
            foreach (Invocation i in invokes.ToList())
                if (invokes.Contains(i) && Time.time >= i.due - 1e-5f)
                {
                    i.due += i.rate;
                    if (i.rate <= 0) invokes.Remove(i);
                    Call(i.owner, i.method, null, false);
                }
            foreach (Routine r in routines.ToList()) if (routines.Contains(r)) Resume(r, false);
            foreach (MonoBehaviour b in scripts) if (b.enabled && b.started) Call(b, "LateUpdate", null, false);
            EndOfFrame();
            Input.EndFrame();
        }

        /// <summary>Host: steps frames until the given number of seconds of real time has passed.</summary>
        public static void Run(float seconds, float deltaTime = 1 / 60f)
        {
            for (int n = (int)Math.Ceiling(seconds / deltaTime - 1e-4); n > 0; n--) Step(deltaTime);
        }

        /// <summary>The components of a type on the scene's live objects, not destroyed.</summary>
        internal static IEnumerable<T> Live<T>() where T : Component =>
            objects.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<T>()).Where(c => !c.destroyed);

        static List<MonoBehaviour> Scripts() => Live<MonoBehaviour>().ToList();

        static readonly List<MonoBehaviour> toAwaken = new List<MonoBehaviour>();

        /// <summary>A script that the host adds wakes once its scene is built (its fields set), as when a scene loads.</summary>
        internal static void Awaken(Component c, bool deferred = false)
        {
            if (!(c is MonoBehaviour b) || !c.gameObject.inScene) return;
            // With deferred set, Awake waits for the next AwakenAdded, unlike Unity, where
            // AddComponent on an active object calls Awake at once.
            if (deferred) toAwaken.Add(b); else Call(b, "Awake", null, false);
        }

        static void AwakenAdded()
        {
            while (toAwaken.Count > 0)
            {
                MonoBehaviour b = toAwaken[0];
                toAwaken.RemoveAt(0);
                if (!b.destroyed) Call(b, "Awake", null, false);
            }
        }

        static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                var queue = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (Object o in queue)
                {
                    if (o is GameObject g) Remove(g);
                    else if (o is Component c && !(c is Transform)) { c.destroyed = true; c.gameObject.components.Remove(c); Forget(c); }
                }
            }
            if (levelToLoad is int level)
            {
                levelToLoad = null;
                foreach (GameObject g in objects.ToList()) if (g.transform.parent == null && !g.keepOnLoad) Remove(g);
                Application.loadedLevel = level;
                // A level with no registered builder still counts as loaded, into an empty scene.
                // Unity instead logs an error for a level that is not in the build and loads
                // nothing.
                if (scenes.TryGetValue(level, out Action build)) build();
                AwakenAdded();
                foreach (MonoBehaviour b in Scripts()) Call(b, "OnLevelWasLoaded", level, true);
            }
        }

        static void Remove(GameObject g)
        {
            if (g.destroyed) return;
            g.destroyed = true;
            foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
            g.transform.AttachTo(null);
            objects.Remove(g);
            // No OnDisable or OnDestroy is sent here, unlike Unity, which calls OnDestroy on the
            // scripts of a destroyed object.
            foreach (Component c in g.components) { c.destroyed = true; Forget(c); }
        }

        static void Forget(Component c)
        {
            routines.RemoveAll(r => r.owner == c);
            invokes.RemoveAll(i => i.owner == c);
            touching.RemoveWhere(p => p.Item1 == c || p.Item2 == c);
        }

        internal static void LoadLevel(int level) => levelToLoad = level;

        // ---- messages -------------------------------------------------------------------------

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a script's method by name; an IEnumerator result runs as a coroutine.</summary>
        internal static object Call(MonoBehaviour b, string name, object value, bool hasValue) => Call(b, FindMethod(b.GetType(), name), value, hasValue);

        internal static object Call(MonoBehaviour b, MethodInfo m, object value, bool hasValue, bool runRoutine = true)
        {
            if (m == null) return null;
            object[] args = m.GetParameters().Length == 1 ? new[] { hasValue ? value : null } : null;
            object result;
            try { result = m.Invoke(b, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (runRoutine && result is IEnumerator routine) StartCoroutine(b, routine);
            return result;
        }

        internal static void Send(GameObject g, string name, object value, bool hasValue)
        {
            bool received = false;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = FindMethod(b.GetType(), name);
                if (m == null) continue;
                received = true;
                Call(b, m, value, hasValue);
            }
            if (!received) Debug.LogError($"SendMessage {name} has no receiver!");
        }

        // ---- coroutines and invokes -----------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner, handle = new Coroutine() };
            r.stack.Push(routine);
            routines.Add(r);
            Resume(r, true);
            return r.handle;
        }

        static void Resume(Routine r, bool first)
        {
            if (!first)
            {
                if (r.waitFor != null && !r.waitFor.done) return;
                if (Time.time < r.resumeAt - 1e-5f) return;
            }
            r.waitFor = null;
            while (r.stack.Count > 0)
            {
                IEnumerator top = r.stack.Peek();
                if (!top.MoveNext()) { r.stack.Pop(); continue; }
                object y = top.Current;
                if (y is WaitForSeconds w) { r.resumeAt = Time.time + w.seconds; return; }
                if (y is Coroutine c) { r.waitFor = c; r.resumeAt = 0; return; }
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                // Any other yielded value, null or WaitForEndOfFrame or WaitForFixedUpdate alike,
                // resumes after the next frame's Update. Unity resumes WaitForFixedUpdate after
                // FixedUpdate and WaitForEndOfFrame at the frame's end.
                r.resumeAt = 0;
                return;
            }
            r.handle.done = true;
            routines.Remove(r);
        }

        // ---- input dispatch --------------------------------------------------------------------

        static void MouseDown(Vector3 point)
        {
            GameObject target = Live<GUIElement>().Where(e => e.enabled && e.ScreenRect().Contains(point))
                .OrderByDescending(e => e.transform.position.z).Select(e => e.gameObject).FirstOrDefault();
            if (target == null)
            {
                Camera cam = Camera.allCameras.FirstOrDefault();
                if (cam != null && Physics.Raycast(cam.ScreenPointToRay(point), out RaycastHit hit)) target = hit.collider.gameObject;
            }
            if (target == null) return;
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                if (b.enabled) Call(b, "OnMouseDown", null, false);
        }

        static void Triggers()
        {
            var colliders = Physics.Live().ToList();
            var boxes = colliders.Select(c => c.WorldBounds()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // A trigger pair here needs only overlapping world bounding boxes and one
                    // trigger. Unity tests the real collider shapes and also needs a Rigidbody on
                    // one side before it sends trigger messages.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !boxes[i].Overlaps(boxes[j])) continue;
                    now.Add((a, b));
                }
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) Pair(pair, "OnTriggerExit");
            foreach (var pair in now) Pair(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            touching.Clear();
            touching.UnionWith(now.Where(p => !p.Item1.destroyed && !p.Item2.destroyed));
        }

        static void Pair((Collider a, Collider b) p, string message)
        {
            foreach (var (self, other) in new[] { (p.a, p.b), (p.b, p.a) })
                if (!self.destroyed && !other.destroyed)
                    foreach (MonoBehaviour s in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                        if (!s.destroyed) Call(s, message, other, true);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Engine.Errors.Add(message.ToString());
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>Addresses the game asked to open, for the host to read.</summary>
        public static readonly List<string> openedURLs = new List<string>();
        public static bool quitRequested { get; private set; }
        internal static void Reset() { loadedLevel = 0; openedURLs.Clear(); quitRequested = false; }
        public static void LoadLevel(int index) => Engine.LoadLevel(index);
        /// <summary>
        /// Nothing is opened; the address is only recorded, unlike Unity, which hands it to the
        /// system browser.
        /// </summary>
        public static void OpenURL(string url) => openedURLs.Add(url);
        /// <summary>
        /// The program keeps running in this stub and the flag is only for the host to read,
        /// whereas a Unity player quits.
        /// </summary>
        public static void Quit() => quitRequested = true;
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float timeScale = 1;
        internal static void Reset() { time = 0; deltaTime = 0; timeScale = 1; }
        /// <summary>
        /// The step is not capped, unlike Unity, which limits deltaTime to Time.maximumDeltaTime.
        /// </summary>
        internal static void Advance(float dt) { deltaTime = dt * timeScale; time += deltaTime; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public Touch(Vector2 position, TouchPhase phase, Vector2 deltaPosition = default, int fingerId = 0)
        {
            this.position = position; this.phase = phase; this.deltaPosition = deltaPosition; this.fingerId = fingerId;
        }
    }

    /// <summary>Input for the current frame. The host sets touches and clicks for one frame; tilt stays as set.</summary>
    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static bool mouseDown;
        public static Vector3 mousePosition { get; private set; }
        public static Vector3 acceleration { get; set; }
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => index >= 0 && index < touches.Length ? touches[index] : throw new ArgumentException("Index out of bounds.");
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        /// <summary>Host: the touches of the next frame.</summary>
        public static void SetTouches(params Touch[] list) => touches = list;
        /// <summary>Host: moves the pointer, and presses the button in the next frame when down is true.</summary>
        public static void SetMouse(Vector2 position, bool down) { mousePosition = position; mouseDown = down; }

        internal static void EndFrame() { touches = new Touch[0]; mouseDown = false; }
        internal static void Reset() { EndFrame(); mousePosition = Vector3.zero; acceleration = Vector3.zero; }
    }
}
