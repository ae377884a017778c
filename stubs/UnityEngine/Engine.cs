// Stand-in for the Unity engine's player loop: the frame driver the example (the host) and the
// tests call. Engine.Frame runs one frame in Unity's order: Start (before a behaviour's first
// Update), FixedUpdate, Update, the animators' state updates, coroutines, Invoke /
// InvokeRepeating, LateUpdate, then the destroys that are due. Messages are found by name on
// the most derived type, whatever their access.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        static readonly List<Action> endOfFrame = new List<Action>();
        internal static bool LoadingAssets;

        internal class Invocation
        {
            public string name;
            public float due, rate;
        }

        /// <summary>True once Application.Quit() was called; the host ends its loop.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Runs one frame; time advances by deltaTime.</summary>
        public static void Frame(float deltaTime = 1f / 60)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var b in Behaviours())
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            // FixedUpdate goes out exactly once per frame here, whatever deltaTime is. Unity runs
            // it once for each whole fixed step that fits in the elapsed time, which can be none
            // or several times in one frame.
            Phase("FixedUpdate");
            Phase("Update");
            foreach (var a in SceneObjects().SelectMany(go => go.components.OfType<Animator>())) a.UpdateState();
            foreach (var b in Behaviours())
                foreach (var co in b.coroutines.ToArray())
                    if (b.gameObject.activeInHierarchy) co.Step();
            foreach (var b in Behaviours())
                foreach (var inv in b.invokes.ToArray())
                {
                    if (Time.time < inv.due || b.destroyed) continue;
                    if (inv.rate < 0) b.invokes.Remove(inv);
                    else inv.due += Mathf.Max(inv.rate, deltaTime);
                    Send(b, inv.name);
                }
            Phase("LateUpdate");
            foreach (var d in destroys.ToArray())
                if (d.Value <= Time.time)
                {
                    destroys.Remove(d);
                    DestroyNow(d.Key);
                }
            foreach (var action in endOfFrame.ToArray())
            {
                endOfFrame.Remove(action);
                action();
            }
            Input.EndFrame();
        }

        internal static void AtEndOfFrame(Action action) { endOfFrame.Add(action); }

        /// <summary>Destroys the scene's root objects that DontDestroyOnLoad does not keep.</summary>
        internal static void UnloadScene()
        {
            foreach (var go in SceneObjects())
                if (go.transform.parent == null && !go.keptOnLoad) DestroyNow(go);
        }

        /// <summary>Runs frames until the condition holds or the seconds run out; returns the condition.</summary>
        public static bool RunUntil(Func<bool> condition, float seconds = 10f, float deltaTime = 1f / 60)
        {
            for (float t = 0; t < seconds && !condition(); t += deltaTime) Frame(deltaTime);
            return condition();
        }

        /// <summary>Sends a message such as OnApplicationQuit or OnApplicationPause to every behaviour.</summary>
        public static void SendToAll(string message, params object[] args)
        {
            foreach (var b in Behaviours()) Send(b, message, args);
        }

        /// <summary>Forgets every object and resets time, as a new start of the player.</summary>
        public static void Reset()
        {
            foreach (var go in objects) { go.destroyed = true; go.components.ForEach(c => c.destroyed = true); }
            objects.Clear();
            destroys.Clear();
            endOfFrame.Clear();
            Input.EndFrame();
            Time.time = Time.deltaTime = 0;
            Time.frameCount = 0;
            QuitRequested = false;
        }

        static void Phase(string message)
        {
            foreach (var b in Behaviours())
                if (b.started && b.isActiveAndEnabled) Send(b, message);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return SceneObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static List<GameObject> SceneObjects()
        {
            objects.RemoveAll(go => go.destroyed);
            return objects.ToList();
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static MethodInfo FindMessage(Type type, string name, bool anyArgs = false)
        {
            string key = type.FullName + ":" + name + anyArgs;
            MethodInfo found;
            if (messages.TryGetValue(key, out found)) return found;
            for (var t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && (anyArgs || m.GetParameters().Length <= 1));
            return messages[key] = found;
        }

        /// <summary>Calls a message on a behaviour if it has one; an IEnumerator result runs as a coroutine.</summary>
        internal static void Send(Behaviour b, string message, params object[] args)
        {
            var mb = b as MonoBehaviour;
            if (mb == null || mb.destroyed) return;
            var m = FindMessage(mb.GetType(), message);
            if (m == null) return;
            int n = m.GetParameters().Length;
            var r = Invoke(mb, m, n == 0 ? null : (args != null && args.Length >= n ? args.Take(n).ToArray() : new object[n]));
            if (r is IEnumerator && !mb.destroyed) mb.StartCoroutine((IEnumerator)r);
        }

        internal static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static void Activate(Component c)
        {
            var b = c as Behaviour;
            if (b == null || b.destroyed) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && !b.live && !b.destroyed && b.gameObject.activeInHierarchy)
            {
                b.live = true;
                Send(b, "OnEnable");
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
                if (go.activeInHierarchy) Activate(c);
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf && child.gameObject.activeInHierarchy) Activate(child.gameObject);
        }

        internal static void Disable(Behaviour b)
        {
            if (!b.live) return;
            b.live = false;
            Send(b, "OnDisable");
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (var c in go.components.ToArray())
            {
                var b = c as Behaviour;
                if (b == null) continue;
                Disable(b);
                if (b is MonoBehaviour) ((MonoBehaviour)b).StopAllCoroutines();
            }
            foreach (Transform child in go.transform) Deactivate(child.gameObject);
        }

        internal static void Reparented(GameObject go)
        {
            if (go.isAsset) return;
            if (go.activeInHierarchy) Activate(go);
            else Deactivate(go);
        }

        internal static void ScheduleDestroy(Object obj, float at)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, at));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            var go = obj as GameObject;
            if (go != null)
            {
                Deactivate(go);
                foreach (Transform child in go.transform) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToArray()) DestroyComponent(c);
                go.transform.SetParent(null, false);
                go.destroyed = true;
                return;
            }
            var comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform) throw new InvalidOperationException("Destroying the transform component is not permitted.");
                var b = comp as Behaviour;
                if (b != null) Disable(b);
                if (comp is MonoBehaviour) ((MonoBehaviour)comp).StopAllCoroutines();
                DestroyComponent(comp);
                comp.gameObject.components.Remove(comp);
                return;
            }
            obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            var b = c as Behaviour;
            if (b != null && b.awoken) Send(b, "OnDestroy");
            var mb = c as MonoBehaviour;
            if (mb != null) mb.invokes.Clear();
            c.destroyed = true;
        }

        /// <summary>Gives null serialisable fields (lists, arrays, [Serializable] classes) empty values, as
        /// Unity's serialiser does.</summary>
        internal static void FillSerializable(object o, int depth)
        {
            // Null fields are filled only down to depth 5, and objects created there keep their
            // own fields unfilled. Unity's serialiser goes deeper, to a nesting limit of ten
            // levels.
            if (depth > 5) return;
            for (var t = o.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Object.IsSerialized(f) || f.GetValue(o) != null) continue;
                    var ft = f.FieldType;
                    if (ft.IsArray) f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(ft));
                    else if (ft.IsClass && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft) && ft != typeof(string) && ft.GetConstructor(Type.EmptyTypes) != null)
                    {
                        var v = Activator.CreateInstance(ft);
                        FillSerializable(v, depth + 1);
                        f.SetValue(o, v);
                    }
                }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float unscaledDeltaTime { get { return deltaTime; } }
        /// <summary>
        /// This always equals the frame's deltaTime here. In Unity, fixedDeltaTime is its own
        /// settable step (0.02 seconds by default) and does not follow the frame time.
        /// </summary>
        public static float fixedDeltaTime { get { return deltaTime; } }
        /// <summary>The driver's time, so that runs repeat exactly.</summary>
        public static float realtimeSinceStartup { get { return time; } }
    }
}
