using UnityEngine;

/// <summary>
/// A text page with a title and one button (the announcement, the user agreement); the button
/// closes it and hands value to the callback.
/// </summary>
public class AnnounceUIManager : MonoBehaviour
{
    PopWindow.CallYes m_callBack;
    object m_value;

    public void Init(string content, string title, string buttonText, PopWindow.CallYes callBack = null, object value = null)
    {
        m_callBack = callBack;
        m_value = value;
        FrameUtil.FindGameObjectInChildren("content", transform).GetComponent<UILabel>().text = content;
        FrameUtil.FindGameObjectInChildren("title", transform).GetComponent<UILabel>().text = title;
        GameObject closeBtn = FrameUtil.FindGameObjectInChildren("closeBtn", transform);
        FrameUtil.FindGameObjectInChildren("Label", closeBtn.transform).GetComponent<UILabel>().text = buttonText;
        closeBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
    }

    void OnCloseClick()
    {
        Destroy(gameObject);
        if (m_callBack != null)
        {
            m_callBack(m_value);
        }
    }
}
