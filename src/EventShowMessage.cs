/// <summary>
/// Carries message text and a show flag, which is true unless the caller passes false.
/// </summary>
public class EventShowMessage
{
    public string m_showMessage = string.Empty;
    public bool m_show = true;

    public EventShowMessage(string showMessage , bool show = true)
    {
        m_showMessage = showMessage;
        m_show = show;

    }
}
