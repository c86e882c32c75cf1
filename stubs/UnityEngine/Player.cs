// The stand-in's own driver (not a Unity API): it plays the part of Unity's player for the example and the
// tests. It holds the scene's objects, runs frames and lets its caller set the screen, press and release
// the mouse, press a key, send OnApplicationPause and register the code that builds scene n.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public const float FrameTime = 1f / 60;

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float until;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static List<string> labels = new List<string>();
        internal static int? pendingLevel;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static List<string> shown = new List<string>();
        static bool press, release;
        static KeyCode key;
        static GameObject mouseTarget;
        static int frame;

        public static TextWriter Out { get; set; } = Console.Out;
        public static Action<int> SceneBuilder { get; set; }
        public static bool Quitting { get; internal set; }
        // The GUI labels of the last frame.
        public static IReadOnlyList<string> Labels => shown;

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        // A fresh start of the app on scene n: what PlayerPrefs hold stays.
        public static void Start(int scene)
        {
            foreach (var o in objects) Kill(o);
            objects.Clear();
            destroyQueue.Clear();
            routines.Clear();
            touching.Clear();
            Physics2D.ignored.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            Quitting = false;
            pendingLevel = null;
            shown = new List<string>();
            Load(scene);
        }

        public static void Press(Vector2 at)
        {
            Input.mousePosition = at;
            press = true;
        }

        public static void Release(Vector2 at)
        {
            Input.mousePosition = at;
            release = true;
        }

        public static void Key(KeyCode code) => key = code;

        // As when the app leaves the foreground.
        public static void PauseApp()
        {
            foreach (var o in Active().ToList()) Send(o, "OnApplicationPause", true);
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Frame();
        }

        public static IEnumerable<GameObject> Active() => objects.Where(o => !o.destroyed && o.activeInHierarchy);

        public static Vector2 ScreenPoint(Vector3 world)
        {
            var cam = Camera.main;
            var c = cam.transform.position;
            return new Vector2(((world.x - c.x) / (cam.orthographicSize * cam.aspect) + 1) / 2 * Screen.width,
                ((world.y - c.y) / cam.orthographicSize + 1) / 2 * Screen.height);
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.down = press;
            Input.up = release;
            Input.key = key;
            press = release = false;
            key = KeyCode.None;

            foreach (var s in Scripts().Where(s => !s.awoken)) { s.awoken = true; Call(s, "Awake", null); }
            foreach (var s in Scripts().Where(s => !s.started && s.enabled)) { s.started = true; Call(s, "Start", null); }
            Contacts();
            var cam = Camera.main;
            if (Input.down && cam)
            {
                // Hit testing uses the box of position ± scale/2, not the collider's shape as in
                // Unity. Either a 3D or a 2D collider counts.
                mouseTarget = Pick(cam.ScreenToWorldPoint(Input.mousePosition), c => c is Collider || c is Collider2D)?.gameObject;
                if (mouseTarget) Send(mouseTarget, "OnMouseDown", null);
            }
            if (Input.up && mouseTarget)
            {
                Send(mouseTarget, "OnMouseUp", null);
                mouseTarget = null;
            }
            foreach (var s in Scripts().Where(s => s.started && s.enabled)) Call(s, "Update", null);
            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed) routines.Remove(r);
                else if (r.until < 0 ? r.frame < frame : Time.time >= r.until) Step(r);
            }
            labels = new List<string>();
            // OnGUI runs once per frame here. Unity may call it several times per frame, once per
            // GUI event.
            foreach (var s in Scripts().Where(s => s.started && s.enabled)) Call(s, "OnGUI", null);
            shown = labels;

            foreach (var o in destroyQueue.ToList())
            {
                if (o is GameObject g) objects.Where(x => Under(x, g)).ToList().ForEach(Kill);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            destroyQueue.Clear();
            objects.RemoveAll(o => o.destroyed);
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                objects.Where(o => !objects.Any(k => k.kept && Under(o, k))).ToList().ForEach(Kill);
                objects.RemoveAll(o => o.destroyed);
                Load(level);
            }
        }

        internal static void Log(object message) => Out.WriteLine(message);

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            var r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Step(r);
        }

        // Script messages are found by name, public or private.
        internal static object Call(MonoBehaviour script, string name, object argument)
        {
            var m = Method(script.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return null;
            }
        }

        internal static bool Send(GameObject target, string name, object argument)
        {
            var receivers = target.components.OfType<MonoBehaviour>().Where(s => Method(s.GetType(), name) != null).ToList();
            foreach (var s in receivers) Call(s, name, argument);
            return receivers.Count > 0;
        }

        // The front-most (smallest z) enabled collider of the given kind that holds the point.
        internal static Behaviour Pick(Vector2 p, Func<Behaviour, bool> kind) =>
            Active().SelectMany(o => o.components.OfType<Behaviour>()).Where(c => c.enabled && kind(c) && Holds(c, p))
                .OrderBy(c => c.transform.position.z).ThenBy(c => Vector3.Distance(c.transform.position, new Vector3(p.x, p.y, c.transform.position.z)))
                .FirstOrDefault();

        static bool Holds(Component c, Vector2 p)
        {
            Vector3 at = c.transform.position, size = c.transform.localScale;
            return Math.Abs(p.x - at.x) <= Math.Abs(size.x) / 2 && Math.Abs(p.y - at.y) <= Math.Abs(size.y) / 2;
        }

        static void Load(int scene)
        {
            Log("scene " + scene);
            SceneBuilder(scene);
        }

        static List<MonoBehaviour> Scripts() => Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var m))
                methods[(type, name)] = m = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .FirstOrDefault(x => x.Name == name);
            return m;
        }

        static void Step(Routine r)
        {
            bool more;
            try { more = r.steps.MoveNext(); }
            catch (Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message); more = false; }
            if (!more) { routines.Remove(r); return; }
            r.until = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : -1;
            r.frame = frame;
        }

        // Contacts that begin this frame between active, enabled 2D colliders, one of them with a Rigidbody2D.
        static void Contacts()
        {
            // Only entering contacts are reported. Unity also sends Stay and Exit messages and
            // uses each collider's real shape, not its object's scale.
            var all = Active().SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    if ((!a.rigidbody2D && !b.rigidbody2D) || Physics2D.ignored.Contains((a, b)) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                        Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
            touching = now;
        }

        static bool Under(GameObject o, GameObject root)
        {
            for (var t = o.transform; t; t = t.parent) if (t.gameObject == root) return true;
            return false;
        }

        static void Kill(GameObject o)
        {
            o.destroyed = true;
            foreach (var c in o.components) c.destroyed = true;
        }
    }
}
