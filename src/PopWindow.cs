using UnityEngine;

/// <summary>
/// A pop-up on a loaded view: "content" shows the text, "yesBtn" and "noBtn" (each with a "Label")
/// answer it; a view without "noBtn" is a plain reminder. Either answer closes the pop-up and hands
/// the value given to Init to its callback.
/// </summary>
public class PopWindow : MonoBehaviour
{
    public delegate void CallYes(object value);

    public delegate void CallNo(object value);

    private CallYes m_callYes;
    private CallNo m_callNo;
    private object m_value;

    /// <summary>
    /// An empty yesText or noText keeps the view's own button label.
    /// </summary>
    public void Init(string content, CallYes callYes, CallNo callNo, object value, string yesText, string noText)
    {
        m_callYes = callYes;
        m_callNo = callNo;
        m_value = value;
        FrameUtil.FindGameObjectInChildren("content", transform).GetComponent<UILabel>().text = content;
        InitButton("yesBtn", yesText, OnYesClick);
        InitButton("noBtn", noText, OnNoClick);
    }

    private void InitButton(string name, string text, EventDelegate.Callback onClick)
    {
        GameObject button = FrameUtil.FindGameObjectInChildren(name, transform);
        if (button == null)
        {
            return;
        }
        if (!string.IsNullOrEmpty(text))
        {
            FrameUtil.FindGameObjectInChildren("Label", button.transform).GetComponent<UILabel>().text = text;
        }
        button.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(onClick));
    }

    private void OnYesClick()
    {
        Destroy(gameObject);
        if (m_callYes != null)
        {
            m_callYes(m_value);
        }
    }

    private void OnNoClick()
    {
        Destroy(gameObject);
        if (m_callNo != null)
        {
            m_callNo(m_value);
        }
    }
}
