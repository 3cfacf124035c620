/*
 * Fetches queued URLs one at a time with Unity's WWW in a coroutine and hands each result to its
 * callback. SendHttp appends to m_httpList, and Update starts the head request when none is in
 * flight and fires at most one queued callback per frame. The head stays in m_httpList until its
 * request completes. A failed request marked for resend stays there and is retried immediately.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine;

public class HttpsClientPost : MonoBehaviour
{
  /// <summary>
  /// Pending requests; index 0 is the one being fetched.
  /// </summary>
  private List<HttpCommonData> m_httpList = new List<HttpCommonData>();

  private List<HttpCommonResultData> m_resultList = new List<HttpCommonResultData>();

  private bool isCommunication = false;

  private bool m_sendFailed = false;

  private string m_failedMsg = string.Empty;

  private DateTime m_failedMsgTime = new DateTime(0);

  private bool m_sameFailedMsg = false;

  public void Init()
  {
  }

  /// <summary>
  /// errResend keeps a failing request queued and retried instead of reporting the failure.
  /// isShowCommunicationPanel wraps the request in the loading panel.
  /// </summary>
  public void SendHttp(string address, HttpCallback callback, bool errResend = false, bool isShowCommunicationPanel = false)
  {
    if (string.IsNullOrEmpty(address))
    {
      return;
    }

    HttpCommonData data = new HttpCommonData();

    data.m_address = address;
    data.m_callback = callback;
    data.m_isErrorResend = errResend;
    data.m_isShowCommunicationPanel = isShowCommunicationPanel;

    m_httpList.Add(data);
  }

  private void SendHttps(string oAuthUrl)
  {
    StartCoroutine(SendHttpsCor(oAuthUrl));
  }

  IEnumerator SendHttpsCor(string oAuthUrl)
  {
    WWW www = new WWW(oAuthUrl);
    yield return www;
    if (string.IsNullOrEmpty(www.error))
    {
      string json = Encoding.UTF8.GetString(www.bytes);
      Debug.Log(www.url + " SendHttpsCor ret " + json);
    }
    else
    {
      Debug.LogError("SendHttpsCor " + www.url + " " + www.error);
    }

    UploadDataCompletedEventHandler(www.error, www.bytes);

  }

  // Update is called once per frame
  void Update()
  {
    if (!isCommunication && m_httpList.Count != 0)
    {
      Debug.Log(m_httpList[0].m_address);
      SendHttps(m_httpList[0].m_address);

      isCommunication = true;

      if (m_httpList[0].m_isShowCommunicationPanel)
      {
        FrameUtil.GetTransferLoadingMgr().PushTransfer();
      }

    }

    // Results are delivered one per frame. Each callback runs inside a try, so its entry is still
    // removed if it throws.
    if (m_resultList.Count > 0)
    {
      if (m_resultList[0].m_callback != null)
      {
        try
        {
          m_resultList[0].m_callback(m_resultList[0].m_isSuccess, m_resultList[0].m_result);
        }
        catch (Exception e)
        {
          Debug.LogException(e);
        }
      }

      m_resultList.RemoveAt(0);
    }

    CheckSendError();
  }

  private void CheckSendError()
  {
    if (m_sendFailed)
    {
      m_sendFailed = false;

      if (m_sameFailedMsg)
      {
        // m_failedMsgTime is not updated here. Once 3 seconds have passed since the text first
        // appeared, every further identical failure shows the prompt.
        if ((DateTime.Now - m_failedMsgTime).TotalSeconds >= 3)
        {
          SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("网络连接失败，请检查网络！") });

          OnResendYes(null);
        }
        else
        {
          OnResendYes(null);
        }
      }
      else
      {
        SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("网络连接失败，请检查网络！") });

        OnResendYes(null);
      }
    }
  }

  private void UploadDataCompletedEventHandler(string error, byte[] bytes)
  {
    if (error == null || error == string.Empty)
    {
      isCommunication = false;

      if (m_httpList.Count != 0)
      {
        if (m_httpList[0].m_isShowCommunicationPanel)
        {
          FrameUtil.GetTransferLoadingMgr().PopTransfer();
        }

        HandleResult(m_httpList[0].m_callback, true, bytes);
        m_httpList.RemoveAt(0);
      }
    }
    else
    {
      if (m_httpList.Count != 0)
      {
        if (m_httpList[0].m_isShowCommunicationPanel)
        {
          FrameUtil.GetTransferLoadingMgr().PopTransfer();
        }

        // isCommunication stays true and the request stays at index 0, so CheckSendError in a
        // later Update resends it. No callback runs until the request succeeds.
        if (m_httpList[0].m_isErrorResend)
        {
          m_sendFailed = true;

          string failedMsg = null;

          if(GameConfig.m_netErrorShowAddress)
          {
            failedMsg = m_httpList[0].m_address + " " + error;
          }
          else
          {
            failedMsg = error;
          }          

          if (m_failedMsg == failedMsg)
          {
            m_sameFailedMsg = true;
          }
          else
          {
            m_sameFailedMsg = false;

            m_failedMsg = failedMsg;

            m_failedMsgTime = DateTime.Now;
          }
        }
        else
        {
          // Without resend, the callback gets false along with whatever bytes WWW returned.
          isCommunication = false;
          HandleResult(m_httpList[0].m_callback, false, bytes);
          m_httpList.RemoveAt(0);
        }
      }
    }
  }

  private void HandleResult(HttpCallback callback, bool isSuccess, byte[] bytes)
  {
    HttpCommonResultData resultData = new HttpCommonResultData();
    resultData.m_callback = callback;
    resultData.m_isSuccess = isSuccess;
    resultData.m_result = bytes;

    m_resultList.Add(resultData);
  }

  private void OnResendYes(System.Object value)
  {
    if (m_httpList.Count > 0)
    {
      Debug.Log(m_httpList[0].m_address);
      SendHttps(m_httpList[0].m_address);
      isCommunication = true;

      if (m_httpList[0].m_isShowCommunicationPanel)
      {
        FrameUtil.GetTransferLoadingMgr().PushTransfer();
      }
    }
  }

  /// <summary>
  /// Reports failure with null bytes and drops the head request.
  /// </summary>
  private void OnResendNo(System.Object value)
  {
    isCommunication = false;

    if (m_httpList.Count != 0)
    {
      if (m_httpList[0].m_callback != null)
      {
        try
        {
          m_httpList[0].m_callback(false, null);
        }
        catch (Exception e)
        {
          Debug.LogException(e);
        }
      }

      m_httpList.RemoveAt(0);
    }
  }
}
