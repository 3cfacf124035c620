// Stand-in for NGUI's UIToggle: a click flips the value (radio within a group); onChange runs on changes and at Start.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    /// <summary>
    /// Toggles that share a nonzero group allow only one of them on at a time.
    /// </summary>
    public int group;
    public bool startsActive;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool m_isActive = true;
    private bool m_started;

    public bool value
    {
        get { return m_started ? m_isActive : startsActive; }
        set
        {
            if (!m_started)
            {
                startsActive = value;
            }
            else if (group == 0 || value || optionCanBeNone)
            {
                Set(value);
            }
        }
    }

    void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void OnDestroy()
    {
        list.Remove(this);
    }

    /// <summary>
    /// As in NGUI, the starting value is applied as a change, so onChange sees it.
    /// </summary>
    void Start()
    {
        if (m_started)
        {
            return;
        }
        m_isActive = !startsActive;
        m_started = true;
        Set(startsActive);
    }

    void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    private void Set(bool state)
    {
        if (m_isActive == state)
        {
            return;
        }
        if (state && group != 0)
        {
            // Turning one on turns the others of its group off first.
            foreach (UIToggle other in list.ToArray())
            {
                if (other != this && other.group == group && other.m_started)
                {
                    other.Set(false);
                }
            }
        }
        m_isActive = state;
        // As in NGUI, a change made inside another toggle's onChange does not notify again.
        if (current == null)
        {
            current = this;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = null;
            }
        }
    }
}
