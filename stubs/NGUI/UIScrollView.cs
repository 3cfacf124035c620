// Stand-in for NGUI's UIScrollView: a panel's content that can be moved back to its start.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    private Vector3 m_startPosition;
    private bool m_started;

    void Awake()
    {
        m_startPosition = transform.localPosition;
        m_started = true;
    }

    /// <summary>
    /// Scrolls back to the top-left: the view returns to where it began and the panel's clip
    /// offset to zero, undoing any drag.
    /// </summary>
    public void ResetPosition()
    {
        if (!m_started)
        {
            Awake();
        }
        transform.localPosition = m_startPosition;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.clipOffset = Vector2.zero;
        }
    }
}
