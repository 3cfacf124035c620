/*
 * Sends game messages to the HTTP server one at a time and turns the replies into dispatched
 * events. SendMessage only queues a packet with its URL. OnUpdate, driven by the owner after Init,
 * uploads the head of m_httpMsgList whenever no request is in flight. The WebClient completion
 * callback only queues its args under a lock, and OnUpdate processes them: on success it removes
 * the head packet and parses the reply into m_resultList for dispatch. A failed upload leaves the
 * head packet queued and sends it again at once, and nonzero server result codes are reported
 * through popups.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Collections;
using UnityEngine;
using Object = System.Object;

public class HttpClient : MonoBehaviour
{
  private WebCommunication m_webClient { get; set; }//网络访问接口；

  private CodeFactory m_codeFactory;//编码工厂，用来组合应用层的长度和数据包

  /// <summary>
  /// Outgoing packets. The head stays queued while its upload is in flight and until it succeeds,
  /// so it is also the packet each completion belongs to.
  /// </summary>
  private Queue<Packet> m_httpMsgList = new Queue<Packet>();

  /// <summary>
  /// Replies and push messages parsed by HandleResult, waiting for OnUpdate to dispatch them in
  /// arrival order.
  /// </summary>
  private Queue<Packet> m_resultList = new Queue<Packet>();

  /// <summary>
  /// True from the start of an upload until a successful completion or OnResendNo. While it is set
  /// OnUpdate starts no new upload, so at most one request is outstanding.
  /// </summary>
  private bool isCommunication = false;

  private bool m_sendFailed = false;

  /// <summary>
  /// Together with m_failedMsgTime and m_sameFailedMsg, this limits how often CheckSendError shows
  /// the failure prompt.
  /// </summary>
  private string m_failedMsg = string.Empty;

  private WebException m_failedMsgWebEx = null;

  private DateTime m_failedMsgTime = new DateTime(0);

  private bool m_sameFailedMsg = false;

  /// <summary>
  /// Set by HandleResult when a reply carries a nonzero result code, which is stored in m_errcode2.
  /// OnUpdate reacts on its next call and clears the flag.
  /// </summary>
  private bool m_sendFailed2 = false;

  private int m_errcode2;

  public void Init()
  {
    m_webClient = new WebCommunication();

    m_webClient.m_editorTimeOut = 10;
    // The event may be raised off Unity's main thread, so the handler only queues the args for
    // OnUpdate.
    m_webClient.UploadDataCompleted += new UploadDataCompletedEventHandler(UploadDataCompletedEventHandler);
    m_webClient.Credentials = CredentialCache.DefaultCredentials;

    m_codeFactory = new CodeFactory();
  }

  public void SendMessage(int msgId, MemoryStream data)
  {
    // If no server address is configured, the message is dropped without notice.
    if (string.IsNullOrEmpty(CommonUseConfig.m_serverHttp))
    {
      return;
    }
    //把发送的消息加到mList队列中，等待消息结果返回时，再从列表中取出发送的消息包，用来处理线程网络消息;
    Packet packet = new Packet();
    packet.Header = msgId;
    packet.ByteBuf = data.ToArray();

    // A new GUID for each message makes every request URL distinct.
    string timeStamp = System.Guid.NewGuid().ToString("N");
    // The version is sent in hundredths and rounded: 1.23 * 100 + 0.5 = 123.5, which truncates to
    // 123.
    int ver = (int)(CommonUseConfig.m_Version * 100 + 0.5f);
    packet.m_url = CommonUseConfig.m_serverHttp + "?" + "timeStamp" + "=" + timeStamp + "&gameversion=" + ver + "&ServerVersion=" + DataPool.serverVersion + "&Z=1";
    m_httpMsgList.Enqueue(packet);
  }

  public void OnUpdate()
  {
    // Completions are handled first. A reply that arrives this frame is then dispatched in the
    // same call, and a failure is resent before the send check below.
    HandleOtherThreadQueue();

    CheckSendError();

    if(m_sendFailed2)
    {
      m_sendFailed2 = false;

      // Codes 1002, 999 and 1007 show a reminder whose callback quits the application. Any other
      // code only shows a prompt containing the code's ErrorEnum name.
      if (m_errcode2 == 1002)
      {
        //服务器逻辑错误{0}
        string str = MultiLanguageUtil.ConvertLanguage("服务器逻辑错误{0}");
        string errorText = string.Format(str, (Msg.ErrorEnum)m_errcode2);
        SingletonMgr.GetPop().PopReminderUnderUIRoot(errorText, () =>
        {
          Application.Quit();
        });
      }
      else if (m_errcode2 == 999)
      {
        SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("客户端服务器版本不匹配"), () =>
        {
          Application.Quit();
        });
      }
      else if (m_errcode2 == 1007)
      {
        SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("服务器版本改变"), () =>
        {
          Application.Quit();
        });
      }
      else
      {
        string str = MultiLanguageUtil.ConvertLanguage("服务器逻辑错误{0}");
        string errorText = string.Format(str, (Msg.ErrorEnum)m_errcode2);
        SingletonMgr.GetPop().PopPrompt(new string[] { errorText });
      }
    }

    //有分派的消息，做出处理
    while (m_resultList.Count != 0)
    {
      // The try sits inside the loop, so an exception in one handler is logged and the remaining
      // packets are still dispatched.
      try
      {
        Packet packet = m_resultList.Dequeue();
        SingletonMgr.GetEventMgr().DispatchEvent(packet.Header, packet.ByteBuf);
      }
      catch (Exception e)
      {
        Debug.LogException(e);
      }
    }

    //isCommnunication为false, 有下一条待发出消息，则调用WebClient对象的UploadDataAsync函数发送消息
    if (!isCommunication && m_httpMsgList.Count != 0)
    {
      // Peek rather than Dequeue: the packet stays at the head so a failure can resend it, and the
      // success path removes it.
      Packet packet = m_httpMsgList.Peek();
      
      Uri uri = new Uri(packet.m_url);
      byte[] data = WriteBinaryHeader(packet.ByteBuf, packet.Header);
      UnityEngine.Debug.Log(DateTime.Now.ToString("hh:mm::ss:fff") + " " + uri + " " + ((Msg.CmdEnum)packet.Header).ToString() + " byte " + data.Length);

      m_webClient.UploadDataAsync(uri, data);
      //发送消息完，要将标记位转成true
      isCommunication = true;

      // This push is matched by the pop in HandleOtherThreadQueue once the upload completes.
      // Message id 9999 skips both.
      if (IsNeedShowCommunicationPanel(packet.Header))
      {
        FrameUtil.GetTransferLoadingMgr().PushTransfer();
      }
    }
  }

  //处理接收消息
  private Queue<UploadDataCompletedEventArgs> m_otherThreadQueue = new Queue<UploadDataCompletedEventArgs>();

  /// <summary>
  /// Handles at most one completion per call, under the same lock the callback uses. The head's id
  /// is read before the head is dequeued, so the failure text and the loading panel refer to the
  /// packet that was sent.
  /// </summary>
  private void HandleOtherThreadQueue()
  {
    lock (m_otherThreadQueue)
    {
      if (m_otherThreadQueue.Count == 0)
      {
        return;
      }

      UploadDataCompletedEventArgs args = m_otherThreadQueue.Dequeue();

      int headId = 0;
      if (m_httpMsgList.Count != 0)
      {
        Packet packet = m_httpMsgList.Peek();
        headId = packet.Header;
      }

      //如果没有错误，可能接收到正确的消息
      if (args.Error == null || args.Error.Message == null || args.Error.Message == string.Empty)
      {
        // Reaching here means Error is null or has an empty message, so the packet that was sent
        // is dropped from the head of the queue.
        if (m_httpMsgList.Count != 0)
        {
          Packet packet = m_httpMsgList.Dequeue();
        }
        //把反序列化的消息存到m_resultList队列中
        try
        {
          // A parse exception is only logged. isCommunication is still cleared below, so the queue
          // keeps moving.
          HandleResult(args.Result);
        }
        catch (Exception e)
        {
        
          Debug.LogError("HandleOtherThreadQueue " + e.Message);
        }

        isCommunication = false;
      }
      else
      {
        // isCommunication stays true and the packet stays queued. No new send starts, and
        // CheckSendError resends this packet later in the same OnUpdate.
        m_sendFailed = true;

        string failedMsg = null;

        if(GameConfig.m_netErrorShowAddress)
        {
          failedMsg = "send " + CommonUseConfig.m_serverHttp + " message " + ((Msg.CmdEnum)headId).ToString();
        }
        else
        {
          failedMsg = string.Empty;
        }
   
        m_failedMsgWebEx = args.Error as WebException;

        if (m_failedMsgWebEx != null)
        {
          failedMsg = failedMsg + " " + WebExceptionToString.ConvertWebExceptionToStr(m_failedMsgWebEx);
        }
        else
        {
          failedMsg = failedMsg + " " + args.Error.Message;
          
        }

        // The same text as the previous failure marks a repeat. New text records the time it was
        // first seen.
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

        UnityEngine.Debug.LogError("UploadDataCompletedEventHandler " + args.Error.Message);
      }

      if (IsNeedShowCommunicationPanel(headId))
      {
        FrameUtil.GetTransferLoadingMgr().PopTransfer();
      }
    }
  }

  private void UploadDataCompletedEventHandler(object sender, UploadDataCompletedEventArgs e)
  {
    lock (m_otherThreadQueue)
    {
      m_otherThreadQueue.Enqueue(e);
    }
  }

  /// <summary>
  /// Every failure is resent immediately. The prompt shows for new error text, or for repeated text
  /// once 3 seconds have passed since the last prompt. Example: identical errors at 0 s, 1 s and 4
  /// s prompt at 0 s and 4 s, and 4 s becomes the new reference time.
  /// </summary>
  private void CheckSendError()
  {
    if (m_sendFailed)
    {
      m_sendFailed = false;

      if(m_sameFailedMsg)
      {
        if((DateTime.Now - m_failedMsgTime).TotalSeconds >= 3)
        {
          m_failedMsgTime = DateTime.Now;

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

  private void OnReConnectServer(System.Object value)
  {
    SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("正在尝试重连...") });

    OnResendYes(null);
  }

  /// <summary>
  /// The frame is rebuilt by WriteBinaryHeader, so the resend carries a new timestamp and
  /// signature.
  /// </summary>
  private void OnResendYes(System.Object value)
  {
    if (m_httpMsgList.Count > 0)
    {
      Packet packet = m_httpMsgList.Peek();
      Uri uri = new Uri(packet.m_url);
      byte[] data = WriteBinaryHeader(packet.ByteBuf, packet.Header);
      UnityEngine.Debug.Log(uri + " " + packet.Header.ToString());
      m_webClient.UploadDataAsync(uri, data);

      isCommunication = true;

      if (IsNeedShowCommunicationPanel(packet.Header))
      {
        FrameUtil.GetTransferLoadingMgr().PushTransfer();
      }
    }
  }

  /// <summary>
  /// Drops the head packet and lets OnUpdate send the next one.
  /// </summary>
  private void OnResendNo(System.Object value)
  {
    if (m_httpMsgList.Count != 0)
      m_httpMsgList.Dequeue();

    isCommunication = false;
  }


  /// <summary>
  /// 这是我们整个应用层消息的包头，由包体Body（Buf）、身份验证TokenLength、TokenStr、bodyLen几个部分构成。
  /// 主要是经过Encode()方法处理后，交付HttpClient，再由WebClient转发给下层TCP/IP协议栈
  /// </summary>
  /// <param name="body"></param>
  /// <param name="headerId"></param>
  /// <returns></returns>
  private byte[] WriteBinaryHeader(byte[] body, int headerId)
  {
    // The writer only copies Encode's output, so the returned bytes are exactly the Encode frame.
    // The uid and token are read from the data pool at send time, so a resend uses their current
    // values.
    MemoryStream ms = new MemoryStream();
    BinaryWriter writer = new BinaryWriter(ms);

    //将应用层的PacketData消息规律，换成字节流；注意byte的顺序要符合大端机顺序

    int uid = SingletonMgr.GetDataPool().PlayerInfo.Uid;
    string token = SingletonMgr.GetDataPool().m_token;
    byte[] buf = Encode(uid, headerId, token, body);
    writer.Write(buf);

    return ms.ToArray();
  }

  //处理Mssage
  private void HandleResult(byte[] result)
  {
    // Reply layout: when DataPool.s_useMessageZip is set, a leading flag byte comes first. Then
    // come big-endian ints for the result code, message id and body length. On success these are
    // followed by the body, an int push length and that many push bytes.
    MemoryStream ms = new MemoryStream(result);

    BinaryReader reader = null;

    if (DataPool.s_useMessageZip)
    {
      // If the flag is zero, ms has already moved past it, so the reader below starts at the
      // result code. A positive flag means every byte after it is compressed.
      int useZip = ms.ReadByte();
      if (useZip > 0)
      {

        UnityEngine.Debug.Log("HandleResult unzip");
        //需要解压
        byte[] newResult = new byte[result.Length - 1];
        System.Buffer.BlockCopy(result, 1, newResult, 0, result.Length - 1);
        byte[] msgByte = UnZip.UnzipMessageStream(newResult);
        MemoryStream m_ms = new MemoryStream(msgByte);
        reader = new BinaryReader(m_ms);
      }
      else
      {
        reader = new BinaryReader(ms);
      }
    }
    else
    {
      reader = new BinaryReader(ms);
    }




    //处理消息的方式与Network类似，先从网络数据流中把消息包头取出来，再装到Package类中
    int ret = reader.ReadInt32();
    int head = reader.ReadInt32();
    int len = reader.ReadInt32();

    if (BitConverter.IsLittleEndian)
    {
      ret = IPAddress.NetworkToHostOrder(ret);
      head = IPAddress.NetworkToHostOrder(head);
      len = IPAddress.NetworkToHostOrder(len);
    }

    // A result code of 0 is success, and the body becomes a packet carrying the reply's message
    // id.
    if (ret == 0)
    {
      byte[] buf = reader.ReadBytes(len);

      //message
      Packet pk = new Packet();
      pk.Header = head;
      pk.ByteBuf = buf;

      // A push length of 0 means no push block follows.
      int pushLen = reader.ReadInt32();

      if (BitConverter.IsLittleEndian)
      {
        pushLen = IPAddress.NetworkToHostOrder(pushLen);
      }

      if (pushLen != 0)
      {
        byte[] pushBuf = reader.ReadBytes(pushLen);

        Msg.PushMsg2Client pmc = Msg.PushMsg2Client.Deserialize(pushBuf);

        if(pmc.PushBodys != null)
        {
          for (int i = 0; i < pmc.PushBodys.Count; i++)
          {
            Packet pk_push = new Packet();
            pk_push.Header = pmc.PushBodys[i].Header;
            pk_push.ByteBuf = pmc.PushBodys[i].BodyBytes;

            UnityEngine.Debug.Log(DateTime.Now.ToString("hh:mm::ss:fff") + " ReceiveMessage " + ((Msg.CmdEnum)pk_push.Header) + " byte " + pk_push.ByteBuf.Length);
            // Push packets are queued before the reply itself, so their listeners run first.
            m_resultList.Enqueue(pk_push);
          }
        }
      }
      m_resultList.Enqueue(pk);


    }
    else
    {
      
      // Codes 1005, 999 and 1007 show a reminder that quits the application, and other codes go to
      // NetErrorMgr. Each nonzero code also sets m_sendFailed2 for OnUpdate.
      if (ret == 1005)
      {
        SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("服务器正处于维护状态"), () =>
        {
          Application.Quit();
        });
      }
      else if (ret == 999)
      {
        SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("客户端服务器版本不匹配"), () =>
        {
          Application.Quit();
        });
      }
      else if (ret == 1007)
      {
        //服务在器版本发生改变，需要退出
        SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("服务器版本改变"), () =>
        {
          Application.Quit();
        });
      }
      else
      {
        NetErrorMgr.HandleError(ret);
      }

      m_sendFailed2 = true;
      m_errcode2 = ret;

      Debug.LogError("ReceiveMessage " + ((Msg.CmdEnum)head) + " " + ((Msg.ErrorEnum)ret));
    }

    UnityEngine.Debug.Log(DateTime.Now.ToString("hh:mm::ss:fff") + " ReceiveMessage " + ((Msg.CmdEnum)head) + " byte " + len);
  }


  /// <summary>
  /// Only message id 9999 runs without the loading panel.
  /// </summary>
  private bool IsNeedShowCommunicationPanel(int msgId)
  {
    if(msgId == 9999)
    {
      return false;
    }

    return true;
  }

  /// <summary>
  /// Builds the request frame with big-endian integers, in this order: int64 millisecond timestamp,
  /// int uid, int message id, token length and UTF-8 token, signature length and signature, body
  /// length and body. The signature is the lowercase hex MD5 of the timestamp, a fixed string, uid,
  /// message id and token joined as text, so it is always 32 characters.
  /// </summary>
  public byte[] Encode(int uid, int header, string token, byte[] bodyBytes)
  {
    //时间戳
    long timeStamp = TimeUtil.GetTimeMsFrom1970();
    byte[] tokenByte = Encoding.UTF8.GetBytes(token);
    //md5
    string strMd5 = timeStamp + "_SIGN_SALT_PLACEHOLDER_" + uid + "_" + header + "_" + token;

    MD5CryptoServiceProvider my_md5 = new MD5CryptoServiceProvider();
    byte[] b = Encoding.UTF8.GetBytes(strMd5);
    byte[] md5hash = my_md5.ComputeHash(b);
    string strSign = BitConverter.ToString(md5hash).Replace("-", string.Empty).ToLower();

    byte[] md5Byte = Encoding.UTF8.GetBytes(strSign);

    int tokenLen = tokenByte.Length;
    int md5Len = md5Byte.Length;
    int bodyLen = bodyBytes.Length;

    // The signature text above is built from the unswapped values. BinaryWriter writes integers
    // little-endian, so swapping here puts them on the wire big-endian.
    if (BitConverter.IsLittleEndian)
    {
      timeStamp = IPAddress.HostToNetworkOrder(timeStamp);
      uid = IPAddress.HostToNetworkOrder(uid);
      header = IPAddress.HostToNetworkOrder(header);

      tokenLen = IPAddress.HostToNetworkOrder(tokenLen);
      md5Len = IPAddress.HostToNetworkOrder(md5Len);
      bodyLen = IPAddress.HostToNetworkOrder(bodyLen);
    }

    byte[] buf = null;
    //使用内存流
    using (MemoryStream tempStream = new MemoryStream())
    {
      //最后使用内存流换成字节流

      BinaryWriter tempWriter = new BinaryWriter(tempStream);

      //日期开始

      tempWriter.Write(timeStamp);

      //uid
      tempWriter.Write(uid);

      //Header
      tempWriter.Write(header);

      //token头长度
      tempWriter.Write(tokenLen);
      //token
      tempWriter.Write(tokenByte);

      tempWriter.Write(md5Len);
      tempWriter.Write(md5Byte);

      //msgBytes
      tempWriter.Write(bodyLen);
      tempWriter.Write(bodyBytes);

      buf = tempStream.ToArray();
    }

    return buf;
  }


  /// <summary>
  /// 是否http
  /// </summary>
  /// <returns></returns>
  public  bool IsHttp()
  {
    return true;
  }



  public void OnSendMssage()
  {
    StartCoroutine("DelayedSendMEssage");
  }
  /// <summary>
  /// Resets the attempt counter and stops the retry coroutine by the same name it was started with,
  /// then dispatches event 20279.
  /// </summary>
  public void OnStopSend()
  {
    SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mLinkNum = 0;
    StopCoroutine("DelayedSendMEssage");
    SingletonMgr.GetEventMgr().DispatchEvent(20279, null);
  }
  /// <summary>
  /// Each start makes one attempt after 0.8 s. Once 10 attempts have been counted, the run stops
  /// everything instead. The first attempt also opens the try-link UI, and each attempt sends
  /// LoginPrepareGetInfo with an empty body through the HTTP client.
  /// </summary>
  IEnumerator DelayedSendMEssage()
  {
    yield return new WaitForSeconds(0.8f);
    if (SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mLinkNum >= 10)
    {
      OnStopSend();
    }
    else if (SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mLinkNum == 0)
    {
      GUtil.CreatTryLinkUI();
      SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mLinkNum++;
      MemoryStream stream = new MemoryStream();
      SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.LoginPrepareGetInfo, stream);
    }
    else
    {
      SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mLinkNum++;
      MemoryStream stream = new MemoryStream();
      SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.LoginPrepareGetInfo, stream);
    }
  }
}
