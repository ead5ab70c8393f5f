// Stand-in for the Unity engine: Object (null semantics, Destroy, Instantiate), Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal string m_Name = "";
        internal bool m_Destroyed;

        public string name
        {
            get { return this is Component c ? c.m_GameObject?.m_Name : m_Name; }
            set { if (this is Component c) c.m_GameObject.m_Name = value; else m_Name = value; }
        }

        internal static bool Alive(Object o) { return !(o is null) && !o.m_Destroyed; }

        // A destroyed object equals null and is false, as in Unity.
        public static implicit operator bool(Object exists) { return Alive(exists); }

        public static bool operator ==(Object x, Object y)
        {
            bool a = Alive(x), b = Alive(y);
            return a && b ? ReferenceEquals(x, y) : a == b;
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }
        /// <summary>
        /// Equals here is plain reference equality, so a destroyed object does not Equals null. In
        /// Unity, Equals follows the same null rules as ==, and a destroyed object equals null.
        /// </summary>
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return m_Destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

        // Removed at the end of the frame, or once t seconds of scaled time have passed.
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (Alive(obj)) Engine.s_Destroys.Add((obj, Time.time + t)); }

        // The root of the object's hierarchy survives scene loads.
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.m_GameObject;
            if (Alive(g))
                g.transform.root.gameObject.m_Kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject g in Engine.s_Live)
                if (!g.m_Destroyed && g.activeInHierarchy)
                    foreach (Component c in g.m_Components)
                        if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                            return c;
            return null;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, Quaternion.identity); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, position, rotation);
        }

        // A deep copy of the whole GameObject hierarchy: references into the copied hierarchy point at the
        // copies, other objects are shared, and the copy wakes up as a new object.
        static Object Clone(Object original, Vector3? position, Quaternion rotation)
        {
            if (!Alive(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.m_GameObject;
            if (src is null)
            {
                // An object that is neither a GameObject nor a Component, such as a Material, gets
                // a shallow field copy. Its reference fields, like a Material's property tables,
                // stay shared with the original, whereas Unity's Instantiate gives the copy its
                // own data.
                Object o = (Object)original.MemberwiseClone();
                o.m_Name = original.m_Name + "(Clone)";
                return o;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(src, null, map);
            foreach (KeyValuePair<object, object> p in new List<KeyValuePair<object, object>>(map))
                if (p.Key is Component c && !(c is Transform))
                {
                    CopyFields(c, p.Value, map);
                    if (c is Behaviour b)
                        ((Behaviour)p.Value).m_Enabled = b.m_Enabled;
                }
            root.m_Name = src.m_Name + "(Clone)";
            root.transform.m_LocalPosition = position ?? src.transform.position;
            root.transform.m_LocalRotation = position.HasValue ? rotation : src.transform.rotation;
            Engine.Sync(root);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            Transform st = src.transform;
            var g = new GameObject(src.m_Name, st is RectTransform) { tag = src.tag, layer = src.layer, m_ActiveSelf = src.m_ActiveSelf };
            Transform t = g.transform;
            map[src] = g;
            map[st] = t;
            t.m_LocalPosition = st.m_LocalPosition;
            t.m_LocalRotation = st.m_LocalRotation;
            t.m_LocalScale = st.m_LocalScale;
            if (st is RectTransform sr)
            {
                ((RectTransform)t).m_SizeDelta = sr.m_SizeDelta;
                ((RectTransform)t).m_Pivot = sr.m_Pivot;
            }
            if (!(parent is null))
            {
                t.m_Parent = parent;
                parent.m_Children.Add(t);
            }
            foreach (Component c in src.m_Components)
                if (!(c is Transform) && !c.m_Destroyed)
                    map[c] = g.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            foreach (Transform child in st.m_Children)
                CopyTree(child.m_GameObject, t, map);
            return g;
        }

        // Engine types copy every field but those marked NonSerialized; game scripts copy what Unity would
        // serialize: public fields of serializable types. The base classes hold runtime state only.
        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && (engine || f.IsPublic && !f.IsInitOnly && Serialized(f.FieldType)))
                        f.SetValue(dst, CopyValue(f.GetValue(src) ?? (engine ? null : Empty(f.FieldType)), engine, map));
            }
        }

        static bool Serialized(Type t)
        {
            if (t.IsArray)
                return t.GetArrayRank() == 1 && Serialized(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return Serialized(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract && !typeof(Object).IsAssignableFrom(t))
                return false;
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == typeof(Object).Assembly || UserSerializable(t);
        }

        // A [Serializable] class of the game's own (not a library type).
        static bool UserSerializable(Type t)
        {
            return !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly
                && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }

        // Unity's serializer never leaves an array, a list or a serializable class null.
        static object Empty(Type t)
        {
            if (t.IsArray)
                return Array.CreateInstance(t.GetElementType(), 0);
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) || UserSerializable(t) && t.GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(t) : null;
        }

        static object CopyValue(object v, bool engine, Dictionary<object, object> map)
        {
            if (v is null || v is string || v.GetType().IsValueType)
                return v;
            if (map.TryGetValue(v, out object m))
                return m;
            if (v is Object)
                return v;
            Type t = v.GetType();
            if (v is Delegate d)
            {
                Delegate r = null;
                foreach (Delegate p in d.GetInvocationList())
                    r = Delegate.Combine(r, p.Target != null && map.TryGetValue(p.Target, out object nt) ? Delegate.CreateDelegate(p.GetType(), nt, p.Method) : p);
                return r;
            }
            if (v is Array a)
            {
                Array n = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = n;
                for (int i = 0; i < a.Length; i++)
                    n.SetValue(CopyValue(a.GetValue(i), engine, map), i);
                return n;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(t);
                map[v] = n;
                foreach (object e in (IList)v)
                    n.Add(CopyValue(e, engine, map));
                return n;
            }
            if (t.Assembly == typeof(Object).Assembly || !engine && UserSerializable(t))
            {
                object n = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                    ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                map[v] = n;
                CopyFields(v, n, map);
                return n;
            }
            return v;
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public bool CompareTag(string tag) { return m_GameObject.tag == tag; }
        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                EnabledChanged();
            }
        }

        internal virtual void EnabledChanged() { Engine.Sync(this); }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_OnEnabled, m_Started;
        internal Action m_Update;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines)
                c.m_Done = true;
            m_Coroutines.Clear();
        }

        public void Invoke(string methodName, float time) { Engine.s_Invokes.Add(new Engine.Invocation(this, methodName, time, -1f)); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.s_Invokes.Add(new Engine.Invocation(this, methodName, time, repeatRate));
        }

        public void CancelInvoke()
        {
            foreach (Engine.Invocation i in Engine.s_Invokes)
                if (i.target == this)
                    i.done = true;
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
