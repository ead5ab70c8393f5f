// Stand-in for the Unity engine: GameObject, its components, activity and tags.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true, m_Kept, m_Dying;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool rect)
        {
            m_Name = name;
            Attach(rect ? new RectTransform() : new Transform());
            Engine.Register(this);
        }

        /// <summary>
        /// Any string is stored as the tag here, while Unity throws when the tag is not defined in
        /// its tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is kept as the layer here, while Unity logs an error and refuses a layer outside
        /// 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public Transform transform { get { return (Transform)m_Components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform p = transform.m_Parent;
                return m_ActiveSelf && !m_Dying && (p is null || p.m_GameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
                return;
            m_ActiveSelf = value;
            Engine.Sync(this);
        }

        internal Component Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is Collider col)
                Engine.s_Colliders.Add(col);
            else if (c is NavMeshAgent a)
                Engine.s_Agents.Add(a);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        // Components named by RequireComponent come first; adding a RectTransform swaps the Transform for one.
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform) || componentType == typeof(RectTransform) && transform is RectTransform)
                return transform;
            if (componentType == typeof(RectTransform))
                return transform.ToRect();
            for (Type t = componentType; t != null; t = t.BaseType)
                foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), false))
                    if (GetComponent(r.requiredComponent) is null)
                        AddComponent(r.requiredComponent);
            Component c = Attach((Component)Activator.CreateInstance(componentType, true));
            Engine.Sync(c);
            return c;
        }

        Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                    return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
                if (c is T t && !c.m_Destroyed)
                    return t;
            return default(T);
        }

        // As Unity's forms without includeInactive: only objects active in the hierarchy are searched.
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            if (activeInHierarchy)
                Collect(this, list);
            return list.ToArray();
        }

        static void Collect<T>(GameObject g, List<T> list)
        {
            foreach (Component c in g.m_Components)
                if (c is T t && !c.m_Destroyed)
                    list.Add(t);
            foreach (Transform child in g.transform.m_Children)
                if (child.m_GameObject.m_ActiveSelf)
                    Collect(child.m_GameObject, list);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; !(t is null); t = t.m_Parent)
                if (t.m_GameObject.activeInHierarchy)
                {
                    T c = t.m_GameObject.GetComponent<T>();
                    if (c != null)
                        return c;
                }
            return default(T);
        }

        /// <summary>
        /// A tag that matches no live object gives null in this stub, as it does in Unity for a
        /// defined tag; but Unity throws for a tag that is not defined, and this stub does not.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject g in Engine.s_Live)
                if (!g.m_Destroyed && g.tag == tag && g.activeInHierarchy)
                    return g;
            return null;
        }
    }
}
