/// <summary>
/// One HttpsClientPost answer waiting for its callback.
/// </summary>
public class HttpCommonResultData
{
    public HttpCallback m_callback;

    public bool m_isSuccess;

    public byte[] m_result;
}
