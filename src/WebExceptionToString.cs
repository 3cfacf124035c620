using System.Net;

public class WebExceptionToString
{
    /// <summary>
    /// The failure's status, the HTTP status code when the server answered with one, and its message.
    /// </summary>
    public static string ConvertWebExceptionToStr(WebException ex)
    {
        string str = ex.Status.ToString();
        HttpWebResponse response = ex.Response as HttpWebResponse;
        if (response != null)
        {
            str = str + " " + (int)response.StatusCode;
        }
        return str + " " + ex.Message;
    }
}
