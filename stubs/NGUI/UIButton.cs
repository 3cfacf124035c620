// Stand-in for NGUI's UIButton: an OnClick message runs its onClick delegates while it is enabled.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    private bool m_isEnabled = true;

    /// <summary>
    /// NGUI switches the collider; here the flag alone stops clicks.
    /// </summary>
    public bool isEnabled
    {
        get { return enabled && m_isEnabled; }
        set { m_isEnabled = value; }
    }

    void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            try
            {
                EventDelegate.Execute(onClick);
            }
            finally
            {
                current = null;
            }
        }
    }
}
