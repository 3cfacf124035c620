using System;
using System.Net;

/// <summary>
/// The WebClient that HttpClient posts game messages with; a request that has no answer after
/// m_editorTimeOut seconds fails with a timeout.
/// </summary>
public class WebCommunication : WebClient
{
    public int m_editorTimeOut;

    protected override WebRequest GetWebRequest(Uri address)
    {
        WebRequest request = base.GetWebRequest(address);
        if (m_editorTimeOut > 0)
        {
            request.Timeout = m_editorTimeOut * 1000;
        }
        return request;
    }
}
