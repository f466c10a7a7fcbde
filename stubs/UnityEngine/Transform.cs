// Stand-in for Unity's engine (UnityEngine.Transform and UnityEngine.RectTransform): the hierarchy,
// scale, and the rectangle layout values (anchors, offsets, size).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform m_Parent;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        Vector3 m_LocalScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return m_Parent; }
        }

        public void SetParent(Transform parent)
        {
            bool was = gameObject.activeInHierarchy;
            Attach(parent);
            Engine.ActivationChanged(gameObject, was);
        }

        // Positions are not kept in world space here: worldPositionStays changes nothing.
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            SetParent(parent);
        }

        internal void Attach(Transform parent)
        {
            if (m_Parent != null)
                m_Parent.children.Remove(this);
            m_Parent = parent;
            if (parent != null)
                parent.children.Add(this);
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws ArgumentOutOfRangeException from the list here, where
            // Unity throws a UnityException instead.
            return children[index];
        }

        // The children, as Unity enumerates a transform.
        public IEnumerator GetEnumerator()
        {
            // The enumerator walks a copy of the list, so reparenting children inside a foreach
            // still visits each of them. Unity reads the live children by index, so there such a
            // loop skips some.
            return children.ToArray().GetEnumerator();
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }
    }

    public sealed class RectTransform : Transform
    {
        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchoredPosition = new Vector2(0, 0);
        Vector2 m_SizeDelta = new Vector2(100, 100);
        Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin
        {
            get { return m_AnchorMin; }
            set { m_AnchorMin = value; }
        }

        public Vector2 anchorMax
        {
            get { return m_AnchorMax; }
            set { m_AnchorMax = value; }
        }

        public Vector2 anchoredPosition
        {
            get { return m_AnchoredPosition; }
            set { m_AnchoredPosition = value; }
        }

        // As Unity: offsetMin is the lower left corner relative to the lower left anchor,
        // offsetMax the upper right corner relative to the upper right anchor.
        public Vector2 offsetMin
        {
            get { return new Vector2(m_AnchoredPosition.x - m_SizeDelta.x * m_Pivot.x, m_AnchoredPosition.y - m_SizeDelta.y * m_Pivot.y); }
            set
            {
                Vector2 old = offsetMin;
                float dx = value.x - old.x, dy = value.y - old.y;
                m_SizeDelta = new Vector2(m_SizeDelta.x - dx, m_SizeDelta.y - dy);
                m_AnchoredPosition = new Vector2(m_AnchoredPosition.x + dx * (1 - m_Pivot.x), m_AnchoredPosition.y + dy * (1 - m_Pivot.y));
            }
        }

        public Vector2 offsetMax
        {
            get { return new Vector2(m_AnchoredPosition.x + m_SizeDelta.x * (1 - m_Pivot.x), m_AnchoredPosition.y + m_SizeDelta.y * (1 - m_Pivot.y)); }
            set
            {
                Vector2 old = offsetMax;
                float dx = value.x - old.x, dy = value.y - old.y;
                m_SizeDelta = new Vector2(m_SizeDelta.x + dx, m_SizeDelta.y + dy);
                m_AnchoredPosition = new Vector2(m_AnchoredPosition.x + dx * m_Pivot.x, m_AnchoredPosition.y + dy * m_Pivot.y);
            }
        }

        // The size is the parent's size times the anchors' spread plus sizeDelta; a root's parent
        // size is the screen's.
        public Rect rect
        {
            get
            {
                float pw = Screen.width, ph = Screen.height;
                if (m_Parent is RectTransform p)
                {
                    Rect pr = p.rect;
                    pw = pr.width;
                    ph = pr.height;
                }
                float w = pw * (m_AnchorMax.x - m_AnchorMin.x) + m_SizeDelta.x;
                float h = ph * (m_AnchorMax.y - m_AnchorMin.y) + m_SizeDelta.y;
                return new Rect(-m_Pivot.x * w, -m_Pivot.y * h, w, h);
            }
        }
    }
}
