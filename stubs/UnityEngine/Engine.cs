// Stand-in for the Unity engine: the host's side. It holds the objects, the build list, input,
// prefs and time, and plays frames as the engine would. No physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 0.02f;
        static readonly Dictionary<int, (string name, Action build)> scenes = new();
        static readonly List<GameObject> objects = new();
        static readonly HashSet<GameObject> kept = new(), doomed = new();
        internal static readonly List<MonoBehaviour> pending = new();
        static readonly List<Routine> routines = new();
        internal static readonly Dictionary<string, float> prefs = new();
        static readonly Dictionary<string, float> axes = new();
        static readonly HashSet<KeyCode> keys = new();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new();
        internal static long frame, levelStart;
        static int? loading;
        internal static Scene active;

        class Routine { public MonoBehaviour owner; public IEnumerator body; public long due; }

        public static bool QuitRequested { get; internal set; }

        /// <summary>Active objects, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(g => g.activeSelf).ToList();

        public static void AddScene(int buildIndex, string name, Action build) => scenes[buildIndex] = (name, build);

        public static void Press(KeyCode key) => keys.Add(key);

        public static void SetAxis(string name, float value) => axes[name] = value;

        /// <summary>Two objects touch: both get OnTriggerEnter where either Collider is a trigger, else OnCollisionEnter.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if (!TakesContacts(a, ca) || !TakesContacts(b, cb)) return;
            // Unity also needs a Rigidbody on one of the two objects before it sends either
            // message; this sends them without checking.
            bool trigger = ca.isTrigger || cb.isTrigger;
            foreach (var (self, other, collider) in new[] { (a, b, cb), (b, a, ca) })
                foreach (var script in Scripts(self))
                    if (trigger) Send(script, "OnTriggerEnter", collider);
                    else Send(script, "OnCollisionEnter", new Collision(other));
        }

        static bool TakesContacts(GameObject g, Collider c) => c != null && c.enabled && g.activeSelf && !g.destroyed;

        /// <summary>Starts afresh: no objects, and prefs, gravity, time and input as at launch.</summary>
        public static void Reset()
        {
            foreach (var g in objects) g.destroyed = true;
            objects.Clear(); kept.Clear(); doomed.Clear(); pending.Clear(); routines.Clear();
            prefs.Clear(); axes.Clear(); keys.Clear();
            Physics.gravity = new Vector3(0, -9.81f, 0);
            frame = levelStart = 0;
            loading = null;
            active = default;
            QuitRequested = false;
        }

        /// <summary>One frame: Awake and Start, FixedUpdate, motion, Update, coroutines, LateUpdate, then destroys and a scene load.</summary>
        public static void Frame()
        {
            frame++;
            // Unity calls Awake when an active object's script is created or loaded, not at the
            // start of the next frame as here; in both, Start comes before the script's first
            // Update.
            var ready = pending.Where(m => m.gameObject.activeSelf && m.enabled).ToList();
            pending.RemoveAll(ready.Contains);
            foreach (var m in ready) Send(m, "Awake");
            foreach (var m in ready) { m.started = true; Send(m, "Start"); }
            // Unity runs FixedUpdate on its own fixed clock, zero or more times per rendered
            // frame; here it runs exactly once per frame, before Update.
            Broadcast("FixedUpdate");
            foreach (var g in Objects)
            {
                var body = g.GetComponent<Rigidbody>();
                if (body != null) g.transform.position += body.velocity * Step;
            }
            Broadcast("Update");
            foreach (var r in routines.Where(r => r.due <= frame).ToList()) Advance(r);
            Broadcast("LateUpdate");
            foreach (var g in doomed) Remove(g);
            doomed.Clear();
            if (loading is int index)
            {
                loading = null;
                if (scenes.TryGetValue(index, out var scene))
                {
                    foreach (var g in objects.Where(g => !kept.Contains(g)).ToList()) Remove(g);
                    active = new Scene(index, scene.name);
                    levelStart = frame;
                    scene.build();
                }
                else Console.Error.WriteLine("Scene with build index " + index + " is not in the build list");
            }
            keys.Clear();
        }

        static void Broadcast(string message)
        {
            foreach (var g in Objects)
                foreach (var script in Scripts(g)) Send(script, message);
        }

        static List<MonoBehaviour> Scripts(GameObject g) =>
            g.GetComponents<MonoBehaviour>().Where(m => m.started && m.enabled && g.activeSelf && !g.destroyed).ToList();

        static void Send(MonoBehaviour script, string message, object argument = null)
        {
            var key = (script.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try { method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) => Advance(new Routine { owner = owner, body = body });

        static void Advance(Routine r)
        {
            routines.Remove(r);
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Console.Error.WriteLine(e); return; }
            if (!more) return;
            var wait = r.body.Current as WaitForSeconds;
            r.due = frame + (wait == null ? 1 : Math.Max(1, (long)Math.Ceiling(wait.seconds / Step - 0.001)));
            routines.Add(r);
        }

        internal static void Destroy(GameObject g) => doomed.Add(g);

        internal static void Keep(GameObject g) => kept.Add(g);

        internal static void Load(int buildIndex) => loading = buildIndex;

        internal static void Add(GameObject g) => objects.Add(g);

        static void Remove(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            kept.Remove(g);
            pending.RemoveAll(m => m.gameObject == g);
            routines.RemoveAll(r => r.owner.gameObject == g);
        }

        internal static bool Held(KeyCode key) => keys.Contains(key);

        internal static float Axis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
    }
}
