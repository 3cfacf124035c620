using UnityEngine;

/// <summary>
/// Gives a panel a "blank" child, first among its children so the panel's own widgets lie over it,
/// whose click is passed to the panel's ClickBlankCallback.
/// </summary>
public class ClickBlankCloseProperty
{
    private GameObject m_blank;
    private ClickBlankCloseInterface m_handler;

    public void Init(GameObject panel, ClickBlankCloseInterface handler)
    {
        m_handler = handler;
        m_blank = new GameObject("blank");
        m_blank.transform.SetParent(panel.transform, false);
        m_blank.transform.SetAsFirstSibling();
        m_blank.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBlankClick));
    }

    private void OnBlankClick()
    {
        if (m_handler != null)
        {
            m_handler.ClickBlankCallback();
        }
    }

    public void Destroy()
    {
        m_handler = null;
        if (m_blank != null)
        {
            Object.Destroy(m_blank);
            m_blank = null;
        }
    }
}
