// Stand-in for the Unity engine (UnityEngine): Object with Unity's "destroyed equals null" rule,
// Destroy / DontDestroyOnLoad / Instantiate / FindObjectOfType, ScriptableObject and the
// attributes the scripts carry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;
        static int nextId;
        readonly int instanceId = ++nextId;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return this == o as Object; }
        public override int GetHashCode() { return instanceId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj) Engine.ScheduleDestroy(obj, Time.time + t);
        }

        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

        /// <summary>Keeps the root of the object's hierarchy when a scene is loaded.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            // For a child object this marks its root as kept, unlike Unity, which applies
            // DontDestroyOnLoad only to root objects and components on them and only logs a
            // warning for a child.
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type)
        {
            if (GameObject.constructing > 0)
                throw new InvalidOperationException("FindObjectOfType is not allowed to be called from a MonoBehaviour constructor (or instance field initializer), call it in Awake or Start instead.");
            foreach (var go in Engine.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = Clone(original, null);
            var tr = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
            tr.position = position;
            tr.rotation = rotation;
            return (T)copy;
        }
        public static Object Instantiate(Object original) { return Clone(original, null); }

        static Object Clone(Object original, Transform parent)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            var comp = original as Component;
            var go = comp != null ? comp.gameObject : original as GameObject;
            if (go == null)
            {
                // A memberwise copy shares every reference-type field with the original, so a
                // cloned Material uses the same property dictionary as its source, unlike Unity,
                // which gives the clone its own copy of the data.
                var copy = (Object)original.MemberwiseClone();
                copy.objectName = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var root = CopyTree(go, parent, map);
            root.name = go.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            if (root.activeInHierarchy) Engine.Activate(root);
            return comp != null ? map[comp] : root;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var dst = new GameObject(src.name);
            // Inactive while it is built, so that nothing wakes before the copy is whole.
            dst.activeSelfFlag = false;
            dst.layer = src.layer;
            dst.tag = src.tag;
            map[src] = dst;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                map[c] = dst.AttachComponent(c.GetType());
            }
            if (src.transform is RectTransform) dst.AttachComponent(typeof(RectTransform));
            var st = src.transform;
            var dt = dst.transform;
            map[st] = dt;
            dt.SetParent(parent, false);
            dt.CopyLocal(st);
            for (int i = 0; i < st.childCount; i++) CopyTree(st.GetChild(i).gameObject, dt, map);
            dst.activeSelfFlag = src.activeSelf;
            return dst;
        }

        /// <summary>Copies what Unity serialises: public and [SerializeField] fields; references into the
        /// copied hierarchy point at the copies, lists and arrays are copied.</summary>
        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) f.SetValue(dst, CopyValue(f.GetValue(src), map));
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            return !f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType)
                && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            Object mapped;
            if (v is Object && map.TryGetValue((Object)v, out mapped)) return mapped;
            if (v is Array)
            {
                var a = (Array)((Array)v).Clone();
                for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map), i);
                return a;
            }
            if (v is IList && v.GetType().IsGenericType)
            {
                var l = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in (IList)v) l.Add(CopyValue(e, map));
                return l;
            }
            // Any other reference value, such as a nested [Serializable] class instance, is
            // returned as is and so shared by original and copy, unlike Unity, which serialises
            // such an object into a separate instance for the copy.
            return v;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var o = Activator.CreateInstance<T>();
            Engine.FillSerializable(o, 0);
            return o;
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName, int order = 0) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute { public string menuName; public int order; }
    /// <summary>AddComponent adds the named component first when the object lacks it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type type) { m_Type0 = type; }
    }
}
