// Stand-in for Unity's engine (UnityEngine.Component and UnityEngine.Behaviour): the link to the
// GameObject, GetComponent, and enabling (OnEnable/OnDisable).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        [ThreadStatic] internal static GameObject constructingFor;
        [NonSerialized] internal GameObject m_GameObject;
        [NonSerialized] internal int m_Order;

        public Component()
        {
            m_GameObject = constructingFor;
        }

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return m_GameObject.GetComponentInChildren<T>(includeInactive);
        }
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;
        [NonSerialized] internal bool m_Awoken;
        [NonSerialized] internal bool m_EnabledState;

        /// <summary>
        /// Unlike Unity, where enabled is public, this stub makes it internal, so scripts outside
        /// this assembly can neither read nor set it.
        /// </summary>
        internal bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                if (value)
                    Engine.Activate(m_GameObject);
                else
                    Engine.Disable(this);
            }
        }
    }
}
