using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The frame's plain HTTP request (server list, announcement, function switches). Each request
/// runs in its own coroutine on FrameUtil's object, so the callback runs on the main thread.
/// </summary>
public class HttpPost : MonoBehaviour
{
    /// <summary>
    /// With errResend a failed request shows the error and goes out again once it is confirmed;
    /// without it the callback gets false and no data.
    /// </summary>
    public void SendHttp(string url, HttpCallback callback, bool errResend)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        StartCoroutine(SendHttpCor(url, callback, errResend));
    }

    private IEnumerator SendHttpCor(string url, HttpCallback callback, bool errResend)
    {
        WWW www = new WWW(url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            HandleResult(callback, true, www.bytes);
        }
        else
        {
            Debug.LogError("SendHttp " + url + " " + www.error);
            if (errResend)
            {
                FrameUtil.PopReminderUnderUIRoot("SendHttp " + www.error, delegate ()
                {
                    SendHttp(url, callback, true);
                });
            }
            else
            {
                HandleResult(callback, false, null);
            }
        }
    }

    private void HandleResult(HttpCallback callback, bool isSuccess, byte[] data)
    {
        if (callback == null)
        {
            return;
        }
        try
        {
            callback(isSuccess, data);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }
}
