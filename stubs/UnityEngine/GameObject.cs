// Stand-in for Unity's engine (UnityEngine.GameObject): components, activation and Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool m_ActiveSelf = true;
        [NonSerialized] readonly RectTransform m_Transform;

        public GameObject(string name)
        {
            m_Name = name;
            Engine.objects.Add(this);
            // Every object gets a RectTransform in this stub, while Unity's constructor gives a
            // plain Transform.
            m_Transform = (RectTransform)Engine.CreateComponent(this, typeof(RectTransform));
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
                return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            Engine.ActivationChanged(this, was);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
                return m_Transform;
            Component c = Engine.CreateComponent(this, componentType);
            Serialization.FillDefaults(c, true);
            if (activeInHierarchy)
                Engine.Activate(this);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default(T);
        }

        internal T GetComponentInChildren<T>(bool includeInactive = false)
        {
            if (includeInactive || activeInHierarchy)
            {
                T own = GetComponent<T>();
                if (own != null)
                    return own;
            }
            foreach (Transform child in m_Transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// Matches whole names only in this stub; Unity also reads a name containing '/' as a path
        /// down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (go.m_Transform.m_Parent == null)
                {
                    GameObject found = FindIn(go, name);
                    if (found != null)
                        return found;
                }
            return null;
        }

        static GameObject FindIn(GameObject go, string name)
        {
            if (!go.m_ActiveSelf)
                return null;
            if (go.m_Name == name)
                return go;
            foreach (Transform child in go.m_Transform.children)
            {
                GameObject found = FindIn(child.gameObject, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
