// Stand-in for the Unity engine, not Unity's code. Host is the small API that takes the place of the
// Unity player and Editor (it is not Unity's): it registers scene builders in build order, loads
// them, steps frames and sends the scripts their messages, feeds input, and lists what is active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float Frame = 1f / 60f;

        class Call { public MonoBehaviour owner; public string method; public float at, repeat; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public float until; public int frame; }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Call> calls = new List<Call>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(GameObject target, float at)> doomed = new List<(GameObject, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int active = -1, pending = -1, frame;
        internal static float realTime;
        internal static bool building;
        static AsyncOperation loading;
        static string guiPress;

        // Where the scripts' prints and the player's view and sound go, one line each.
        public static Action<string> Output = Console.WriteLine;
        public static bool QuitRequested { get; internal set; }
        static string prefsFile;

        internal static string SceneName => active < 0 ? "" : scenes[active].name;
        internal static int SceneCount => scenes.Count;

        // ---- scenes ----

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        public static void Load(string name)
        {
            int i = Index(name);
            if (i >= 0) LoadNow(i);
        }

        internal static int Index(string name)
        {
            int i = scenes.FindIndex(s => s.name == name);
            if (i < 0) Debug.LogError($"Scene '{name}' couldn't be loaded: it is not in the build list");
            return i;
        }

        internal static void Request(int index)
        {
            if (index < 0 || index >= scenes.Count) return;
            pending = index;
            loading = null;
        }

        internal static AsyncOperation LoadAsync(int index)
        {
            if (index < 0) return null;
            return loading = new AsyncOperation { scene = index };
        }

        static void LoadNow(int index)
        {
            foreach (var g in objects.Where(g => !g.keep && ReferenceEquals(g.transform.parent, null)).ToList()) Kill(g);
            pending = -1;
            if (loading != null) { loading.progress = 1f; loading.isDone = true; loading = null; }
            active = index;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            Output("[scene] " + scenes[index].name);
            foreach (var g in objects.ToList()) if (g.activeInHierarchy) Enable(g, true);
        }

        // ---- frames ----

        public static void Step()
        {
            if (pending >= 0) LoadNow(pending);
            else if (loading != null && ++loading.frames > 9) LoadNow(loading.scene);
            else if (loading != null) loading.progress = Math.Min(0.9f, loading.frames * 0.1f);
            frame++;
            Time.deltaTime = Frame * Time.timeScale;
            Time.time += Time.deltaTime;
            realTime += Frame;
            foreach (var b in Live()) if (!b.started && Running(b)) { b.started = true; Send(b, "Start"); }
            Broadcast("Update");
            foreach (var c in calls.ToList()) RunCall(c);
            foreach (var r in routines.ToList()) RunRoutine(r);
            Broadcast("LateUpdate");
            // OnGUI is sent once a frame, unlike Unity, which sends it at least twice a frame (for
            // layout and repaint) and again for each input event.
            Broadcast("OnGUI");
            guiPress = null;
            foreach (var d in doomed.ToList())
                if (d.at <= Time.time) { doomed.Remove(d); if (!d.target.destroyed) Kill(d.target); }
            Input.was.Clear();
            Input.was.UnionWith(Input.held);
            Input.mouseWas = Input.mouseHeld;
        }

        public static void Run(float seconds)
        {
            // Every step advances unscaled time by exactly one sixtieth of a second, unlike Unity,
            // whose frame time varies. No FixedUpdate message and no physics step is run, unlike
            // Unity, which runs both on a fixed timestep.
            for (int n = (int)Math.Round(seconds / Frame); n > 0 && !QuitRequested; n--) Step();
        }

        static IEnumerable<MonoBehaviour> Live() =>
            objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());

        static bool Running(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void Broadcast(string message)
        {
            foreach (var b in Live()) if (b.started && Running(b)) Send(b, message);
        }

        // ---- messages, Invoke and coroutines ----

        static MethodInfo Method(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(Component); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[(type, name, args)] = m;
        }

        // Calls the named method, whatever its access, as the engine sends its messages. An
        // exception is logged and play goes on, as in Unity.
        internal static object Send(Component c, string message, params object[] args)
        {
            // The method must take exactly as many parameters as are passed. So an
            // OnCollisionEnter written with no parameter is never called, unlike Unity, which lets
            // collision messages leave out their argument.
            var m = Method(c.GetType(), message, args.Length);
            if (m == null) return null;
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, c, message); return null; }
        }

        static void Report(Exception e, Component c, string where) =>
            Output($"[error] {e.GetType().Name}: {e.Message} ({c.GetType().Name}.{where} on {c.gameObject.name})");

        internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat) =>
            calls.Add(new Call { owner = owner, method = method, at = Time.time + time, repeat = repeat });

        static void RunCall(Call c)
        {
            if (c.owner.destroyed) { calls.Remove(c); return; }
            if (Time.time < c.at) return;
            if (c.repeat > 0f) c.at += c.repeat; else calls.Remove(c);
            Send(c.owner, c.method);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        static bool Advance(Routine r)
        {
            r.frame = frame;
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e) { Report(e, r.owner, "coroutine"); return false; }
            r.wait = r.body.Current;
            if (r.wait is WaitForSeconds w) r.until = Time.time + w.seconds;
            return true;
        }

        static void RunRoutine(Routine r)
        {
            if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); return; }
            // A yielded Coroutine is an empty object here, so it resumes the routine on the next
            // frame, as any other value that is not a wait does. Unity, by contrast, makes a
            // routine that yields another coroutine wait until that one finishes.
            bool ready = r.frame < frame && (r.wait is WaitForSeconds ? Time.time >= r.until : !(r.wait is AsyncOperation op) || op.isDone);
            if (ready && !Advance(r)) routines.Remove(r);
        }

        // ---- the object tree ----

        internal static IEnumerable<GameObject> Subtree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.ToList().SelectMany(t => Subtree(t.gameObject)));

        // Awake on first activation, then OnEnable; fresh: only components not yet awake.
        internal static void Enable(GameObject g, bool fresh)
        {
            if (building) return;
            foreach (var c in g.components.ToList())
            {
                if (c.destroyed || (fresh && c.awake)) continue;
                if (!c.awake) { c.awake = true; Send(c, "Awake"); }
                if (c is Behaviour b && b.enabled && g.activeInHierarchy) Send(c, "OnEnable");
            }
        }

        internal static void Disable(GameObject g)
        {
            if (building) return;
            foreach (var c in g.components.ToList())
                if (c.awake && c is Behaviour b && b.enabled) Send(c, "OnDisable");
        }

        static void Kill(GameObject g)
        {
            var all = Subtree(g).ToList();
            foreach (var x in all)
            {
                if (x.activeInHierarchy) Disable(x);
                foreach (var c in x.components.ToList()) if (c.awake) Send(c, "OnDestroy");
            }
            foreach (var x in all)
            {
                MarkDestroyed(x);
                objects.Remove(x);
            }
            g.transform.parent = null;
        }

        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            g.components.ForEach(c => c.destroyed = true);
        }

        internal static void Destroy(GameObject g, float t)
        {
            if (g) doomed.Add((g, Time.time + t));
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            // References inside the copied tree point at the copies, as in Unity.
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
            foreach (var g in Subtree(copy).ToList()) if (g.activeInHierarchy) Enable(g, true);
            return copy;
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.name) { tag = g.tag, self = g.self };
            map[g] = n;
            map[g.transform] = n.transform;
            n.transform.parent = parent;
            n.transform.localPosition = g.transform.localPosition;
            n.transform.localRotation = g.transform.localRotation;
            n.transform.localScale = g.transform.localScale;
            foreach (var c in g.components.Where(c => !(c is Transform)))
            {
                // MemberwiseClone copies every field, private ones included, and leaves arrays and
                // lists shared with the original. Unity copies only the serialized fields and
                // gives the copy its own arrays and lists.
                var k = c.Copy();
                k.gameObject = n;
                k.awake = k.started = false;
                n.components.Add(k);
                map[c] = k;
            }
            foreach (var t in g.transform.children.ToList()) Copy(t.gameObject, n.transform, map);
            return n;
        }

        // ---- host API: building, input, inspection ----

        // Takes a built object out of the scene, as a prefab asset that Instantiate copies.
        public static GameObject Prefab(GameObject g)
        {
            foreach (var x in Subtree(g)) objects.Remove(x);
            return g;
        }

        public static IEnumerable<GameObject> ActiveObjects() => objects.Where(g => g.activeInHierarchy).ToList();

        public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.values;

        public static void Key(string key, bool down)
        {
            if (down) Input.held.Add(Input.Name(key)); else Input.held.Remove(Input.Name(key));
        }

        public static void Axis(string name, float value) => Input.axes[name] = value;

        public static void Mouse(float x, float y, bool held)
        {
            Input.mousePosition = new Vector3(x, y, 0f);
            Input.mouseHeld = held;
        }

        public static void Tilt(Vector3 acceleration)
        {
            Input.acceleration = acceleration;
            Application.platform = RuntimePlatform.Android;
        }

        public static void PressGui(string caption) => guiPress = caption;

        internal static bool GuiPressed(string caption)
        {
            if (guiPress != caption) return false;
            guiPress = null;
            return true;
        }

        // OnCollisionEnter on both objects' scripts, each told of the other.
        public static void Collide(GameObject a, GameObject b, Vector3 point)
        {
            Touch(a, b, point);
            Touch(b, a, point);
        }

        static void Touch(GameObject self, GameObject other, Vector3 point)
        {
            var hit = new Collision { gameObject = other, contacts = new[] { new ContactPoint { point = point } } };
            foreach (var c in self.components.OfType<MonoBehaviour>().ToList()) Send(c, "OnCollisionEnter", hit);
        }

        // PlayerPrefs are kept in memory; with a file named, they are read from it now and written
        // back on PlayerPrefs.Save.
        public static void UsePrefsFile(string path)
        {
            prefsFile = path;
            if (!File.Exists(path)) return;
            foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                PlayerPrefs.values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2])
                    : parts[1] == "float" ? float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture) : (object)parts[2];
        }

        internal static void SavePrefs()
        {
            if (prefsFile == null) return;
            File.WriteAllLines(prefsFile, PlayerPrefs.values.Select(p =>
                $"{p.Key}\t{(p.Value is int ? "int" : p.Value is float ? "float" : "string")}\t{Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture)}"));
        }

        // Back to a fresh start, with no scenes, objects, input or preferences (for tests).
        public static void Reset()
        {
            objects.ForEach(MarkDestroyed);
            scenes.Clear(); calls.Clear(); routines.Clear(); doomed.Clear(); objects.Clear();
            active = pending = -1;
            frame = 0;
            realTime = 0f;
            loading = null;
            guiPress = prefsFile = null;
            QuitRequested = false;
            Time.time = Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Input.held.Clear(); Input.was.Clear(); Input.axes.Clear();
            Input.mouseHeld = Input.mouseWas = false;
            Input.mousePosition = Input.acceleration = Vector3.zero;
            Application.platform = RuntimePlatform.LinuxPlayer;
            AudioListener.pause = false;
            AudioListener.volume = 1f;
            PlayerPrefs.values.Clear();
            Random.rng = new System.Random(1);
        }
    }
}
