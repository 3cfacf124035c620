/// <summary>
/// One queued HttpsClientPost request.
/// </summary>
public class HttpCommonData
{
    public string m_address;

    public HttpCallback m_callback;

    public bool m_isErrorResend;

    public bool m_isShowCommunicationPanel;
}
