// Stand-in for the Unity engine (UnityEngine): the scene list and the player loop that Unity runs
// and the host (example/) drives here. Not part of Unity's API; see ../../README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The host's scenes by build index: a name and the builder that creates its objects.</summary>
        public static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        /// <summary>Game objects of the loaded scene, in creation order.</summary>
        public static List<GameObject> objects = new List<GameObject>();
        public static float step = 0.02f;
        internal static string levelName = "";
        internal static int pendingLevel = -1;
        static bool loading;
        static long frame;
        static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal class Routine
        {
            public IEnumerator body;
            public float wakeAt;
            public bool stopped;
        }

        /// <summary>Replaces the scene; Awake and OnEnable run once all inspector values are set.</summary>
        public static void Load(int index)
        {
            objects = new List<GameObject>();
            touching.Clear();
            levelName = scenes[index].Key;
            loading = true;
            scenes[index].Value();
            loading = false;
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour b in Behaviours(go))
                        if (!b.awoken) Wake(b);
        }

        /// <summary>One frame: Start, Update, coroutines, FixedUpdate and triggers, LateUpdate, OnGUI.</summary>
        public static void Frame()
        {
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                Load(level);
            }
            frame++;
            Time.deltaTime = step;
            Time.time = (float)(frame * (double)step);
            foreach (MonoBehaviour b in Running())
                if (!b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Each("Update");
            foreach (MonoBehaviour b in Running(false))
                foreach (Routine r in b.routines.ToArray())
                    if (!r.stopped && Time.time + 0.0001f >= r.wakeAt) Step(b, r);
            // FixedUpdate runs once per frame, after Update and the coroutines. Unity runs
            // FixedUpdate before Update, on its own fixed timestep, zero or more times per frame.
            Each("FixedUpdate");
            Triggers();
            Each("LateUpdate");
            Each("OnGUI");
        }

        /// <summary>Runs frames until that much game time has passed.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }

        /// <summary>Calls the method, private or public, on every script of the object.</summary>
        public static bool Send(GameObject go, string method, params object[] args)
        {
            bool received = false;
            foreach (MonoBehaviour b in Behaviours(go))
                received |= Call(b, method, args);
            return received;
        }

        internal static void Step(MonoBehaviour b, Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); more = false; }
            if (r.stopped) return;
            if (!more) { b.routines.Remove(r); return; }
            var wait = r.body.Current as WaitForSeconds;
            r.wakeAt = Time.time + (wait != null ? wait.seconds : 0f);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (loading) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled) Call(b, "OnEnable");
        }

        /// <summary>Each script of the object and of its active children.</summary>
        internal static void Walk(GameObject go, Action<MonoBehaviour> action)
        {
            foreach (MonoBehaviour b in Behaviours(go)) action(b);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf) Walk(child.gameObject, action);
        }

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { activeSelf = original.activeSelf, tag = original.tag };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                var clone = (Component)c.Clone();
                clone.gameObject = copy;
                var b = clone as MonoBehaviour;
                if (b != null)
                {
                    b.awoken = b.started = false;
                    b.routines = new List<Routine>();
                }
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }

        static List<MonoBehaviour> Behaviours(GameObject go)
        {
            return go.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
        }

        static List<MonoBehaviour> Running(bool enabledOnly = true)
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    list.AddRange(Behaviours(go).FindAll(b => b.enabled || !enabledOnly));
            return list;
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Running())
                if (b.started && b.gameObject.activeInHierarchy) Call(b, message);
        }

        static bool Call(MonoBehaviour b, string method, params object[] args)
        {
            // Methods are matched by name and parameter count only, and string arguments are
            // converted to the parameter type. Unity's SendMessage passes at most one value and
            // does no conversion.
            string key = b.GetType().FullName + "." + method + "/" + args.Length;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = Array.Find(b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
                    c => c.Name == method && c.GetParameters().Length == args.Length);
            if (m == null) return false;
            ParameterInfo[] ps = m.GetParameters();
            var values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                values[i] = args[i] is string && ps[i].ParameterType != typeof(string)
                    ? Convert.ChangeType(args[i], ps[i].ParameterType, CultureInfo.InvariantCulture) : args[i];
            try { m.Invoke(b, values); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
            return true;
        }

        /// <summary>OnTriggerEnter once when a trigger starts to overlap a collider, OnTriggerExit when they part.</summary>
        static void Triggers()
        {
            var active = new List<Collider>();
            foreach (GameObject go in objects)
                if (go.activeInHierarchy) active.AddRange(go.components.FindAll(c => c is Collider).ConvertAll(c => (Collider)c));
            var now = new HashSet<KeyValuePair<Collider, Collider>>();
            foreach (Collider a in active)
                foreach (Collider b in active)
                    if (a != b && (a.isTrigger || b.isTrigger) && a.Overlaps(b)) now.Add(new KeyValuePair<Collider, Collider>(a, b));
            foreach (var pair in now)
                if (!touching.Contains(pair)) Send(pair.Key.gameObject, "OnTriggerEnter", pair.Value);
            foreach (var pair in touching)
                if (!now.Contains(pair)) Send(pair.Key.gameObject, "OnTriggerExit", pair.Value);
            touching = now;
        }
    }
}
