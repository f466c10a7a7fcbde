// Stand-in for Unity's engine (UnityEngine.UI): the UI components as values and events, without
// drawing. isOn, value and text fire onValueChanged when they change; a toggle turned on (while shown)
// turns the shown others of its group off first; selectables are navigated in creation order.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        Color m_Color = Color.white;

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public class Text : Graphic
    {
        string m_Text = "";
        Font m_Font;

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public Font font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }
    }

    public class Image : Graphic
    {
        Sprite m_Sprite;
        Sprite m_OverrideSprite;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite ?? m_Sprite; }
            set { m_OverrideSprite = value; }
        }
    }

    public class Selectable : MonoBehaviour
    {
        bool m_Interactable = true;
        Graphic m_TargetGraphic;

        // The active and enabled selectables, in creation order.
        public static List<Selectable> allSelectables
        {
            get
            {
                List<Selectable> list = new List<Selectable>();
                foreach (Behaviour b in Engine.behaviours)
                    if (b is Selectable s && !s.m_Destroyed && s.enabled && s.gameObject.activeInHierarchy)
                        list.Add(s);
                list.Sort((a, b) => a.m_Order.CompareTo(b.m_Order));
                return list;
            }
        }

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        public Graphic targetGraphic
        {
            get { return m_TargetGraphic; }
            set { m_TargetGraphic = value; }
        }

        public Selectable FindSelectableOnDown()
        {
            // Unity picks the neighbour by screen position and navigation mode and skips
            // selectables that are not interactable. Here the next or previous one in the list is
            // returned, interactable or not.
            List<Selectable> list = allSelectables;
            int i = list.IndexOf(this);
            return i >= 0 && i + 1 < list.Count ? list[i + 1] : null;
        }

        public Selectable FindSelectableOnUp()
        {
            List<Selectable> list = allSelectables;
            int i = list.IndexOf(this);
            return i > 0 ? list[i - 1] : null;
        }
    }

    public class Button : Selectable
    {
        UnityEvent m_OnClick = new UnityEvent();

        public UnityEvent onClick
        {
            get { return m_OnClick; }
        }
    }

    public class ToggleGroup : MonoBehaviour
    {
    }

    public class Toggle : Selectable
    {
        bool m_IsOn;
        UnityEvent<bool> m_OnValueChanged = new UnityEvent<bool>();

        public ToggleGroup group { get; set; }

        public UnityEvent<bool> onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                    return;
                m_IsOn = value;
                // Turning off the only toggle that is on in a group always succeeds here, and
                // others are switched off even if the group itself is inactive. Unity's default
                // group (allowSwitchOff false) keeps that toggle on and acts only through an
                // active group.
                if (value && group != null && gameObject.activeInHierarchy)
                    foreach (Selectable s in allSelectables)
                        if (s is Toggle t && t != this && t.group == group)
                            t.isOn = false;
                m_OnValueChanged.Invoke(value);
            }
        }
    }

    public class InputField : Selectable, IPointerClickHandler
    {
        public enum ContentType
        {
            Standard = 0,
            Password = 7,
        }

        string m_Text = "";
        ContentType m_ContentType;
        UnityEvent<string> m_OnValueChanged = new UnityEvent<string>();

        // As Unity: a change (null counting as a change from "" that leaves "") fires onValueChanged.
        public string text
        {
            get { return m_Text; }
            set
            {
                if (m_Text == value)
                    return;
                m_Text = value ?? "";
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        public UnityEvent<string> onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public ContentType contentType
        {
            get { return m_ContentType; }
            set { m_ContentType = value; }
        }

        public void ActivateInputField()
        {
            // Unity's ActivateInputField also returns when the field is not interactable, but
            // interactable is not checked here.
            if (enabled && gameObject.activeInHierarchy && EventSystem.current != null)
                EventSystem.current.SetSelectedGameObject(gameObject);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                ActivateInputField();
        }
    }

    public class Dropdown : Selectable
    {
        int m_Value;
        UnityEvent<int> m_OnValueChanged = new UnityEvent<int>();

        public UnityEvent<int> onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public int value
        {
            get { return m_Value; }
            set
            {
                if (m_Value == value)
                    return;
                // Unity clamps value to the range of the option list, but no clamp is applied
                // here.
                m_Value = value;
                m_OnValueChanged.Invoke(value);
            }
        }
    }

    public class Slider : Selectable
    {
        float m_MaxValue = 1;
        float m_Value;
        UnityEvent<float> m_OnValueChanged = new UnityEvent<float>();

        public UnityEvent<float> onValueChanged
        {
            get { return m_OnValueChanged; }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; }
        }

        // Clamped to 0..maxValue, as Unity does.
        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Math.Max(0, Math.Min(m_MaxValue, value));
                if (m_Value == v)
                    return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        float m_Value;

        public float value
        {
            get { return m_Value; }
            set { m_Value = Math.Max(0, Math.Min(1, value)); }
        }
    }

    public class ScrollRect : MonoBehaviour
    {
        Scrollbar m_HorizontalScrollbar;
        Scrollbar m_VerticalScrollbar;

        public Scrollbar horizontalScrollbar
        {
            get { return m_HorizontalScrollbar; }
        }

        public Scrollbar verticalScrollbar
        {
            get { return m_VerticalScrollbar; }
        }
    }

    public class GridLayoutGroup : MonoBehaviour
    {
        Vector2 m_CellSize = new Vector2(100, 100);

        public Vector2 cellSize
        {
            get { return m_CellSize; }
            set { m_CellSize = value; }
        }
    }
}
