// Stand-in for Unity's engine (UnityEngine.Object): names, the destroyed-is-null comparison,
// Instantiate, Destroy and FindObjectOfType.
using System;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal string m_Name = "";
        [NonSerialized] internal bool m_Destroyed;

        public string name
        {
            get { return this is Component c ? c.gameObject.m_Name : m_Name; }
            set { if (this is Component c) c.gameObject.m_Name = value; else m_Name = value; }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            if (IsNull(x) || IsNull(y))
                return IsNull(x) && IsNull(y);
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Serialization.Clone(original, parent);
        }

        public static void Destroy(Object obj)
        {
            if (!IsNull(obj))
                Engine.pendingDestroy.Add(obj);
        }

        /// <summary>
        /// Only behaviours are searched in this stub; Unity also finds other component types, such
        /// as Transform.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Behaviour b in Engine.behaviours)
                if (b is T t && !b.m_Destroyed && b.gameObject.activeInHierarchy)
                    return t;
            return null;
        }
    }
}
