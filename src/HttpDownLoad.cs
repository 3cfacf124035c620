/*
 * Downloads a URL into a file on a background thread, resuming from however many bytes the file
 * already holds. DownLoad starts a worker that asks the server for the total size with a HEAD
 * request, requests only the missing byte range, and appends chunks while updating progress. The
 * progress value, done flag and message queue are written by the worker and read by callers on
 * other threads. Close sets a stop flag that the worker checks between chunks and between length
 * attempts. After an exception, the worker starts a new thread with the same parameters, which
 * resumes from the bytes already written.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using UnityEngine;
using System.IO;
public class HttpDownLoad
{
  private class DownloadParam
  {
    public string m_url;
    public string m_savePath;
    public Action m_callback;
  }

  public float m_progress { get; private set; }
  public bool m_isDone { get; private set; }
  private bool m_isStop = false;
  public long m_totalLength = 0;


  /// <summary>
  /// Worker code enqueues messages while holding a lock on this queue object.
  /// </summary>
  public Queue<string> m_exceptionQueue = new Queue<string>();

  private Thread m_thread;

  public void DownLoad(string url, string savePath, Action callBack)
  {
    // Clears any earlier Close so the new worker does not stop at once.
    m_isStop = false;
    DownloadParam param = new DownloadParam();
    param.m_url = url;
    param.m_savePath = savePath;
    param.m_callback = callBack;

    m_thread = new Thread(DownThread);
    m_thread.IsBackground = true;
    m_thread.Start(param);
  }

  private void DownThread(object param)
  {
    FileStream fs = null;

    bool isException = false;

    try
    {
      DownloadParam downloadParam = param as DownloadParam;
      // OpenOrCreate keeps existing bytes, and their count becomes the resume offset: with 4000
      // bytes on disk and 10000 in total, only bytes 4000 onward are requested.
      fs = new FileStream(downloadParam.m_savePath, FileMode.OpenOrCreate, FileAccess.Write);

      Debug.Log("DownLoad create file");

      long fileLength = fs.Length;

      m_totalLength = GetLength(downloadParam.m_url);

      Debug.Log("DownLoad GetLength " + m_totalLength);

      if (fileLength < m_totalLength)
      {
        fs.Seek(fileLength, SeekOrigin.Begin);

        HttpWebRequest httpRequest = WebRequest.Create(downloadParam.m_url) as HttpWebRequest;

        httpRequest.Timeout = 3000;
        httpRequest.ReadWriteTimeout = 3000;

        httpRequest.AddRange((int)fileLength);

        Stream readStream = httpRequest.GetResponse().GetResponseStream();

        Debug.Log("DownLoad GetResponse ");

        byte[] bytes = new byte[10240 * 10];

        int length = readStream.Read(bytes, 0, bytes.Length);

        while (length > 0)
        {
          if (m_isStop)
          {
            break;
          }

          fs.Write(bytes, 0, length);
          fileLength += length;

          // Fraction of the whole file written so far, so 5000 of 10000 bytes gives 0.5.
          m_progress = (float)fileLength / m_totalLength;

          length = readStream.Read(bytes, 0, bytes.Length);
        }

        readStream.Close();
        readStream.Dispose();

        // Fewer bytes than expected follows a stop or a short stream, and more bytes follows an
        // over-long one. Both are reported without setting m_isDone.
        if (fileLength < m_totalLength)
        {
          Debug.LogError("DownLoad fileLength < totalLength");
          lock (m_exceptionQueue)
          {
            m_exceptionQueue.Enqueue("DownLoad fileLength < totalLength");
          }
        }

        else if (fileLength > m_totalLength)
        {
          Debug.LogError("DownLoad fileLength > totalLength");
          lock (m_exceptionQueue)
          {
            m_exceptionQueue.Enqueue("DownLoad fileLength > totalLength");
          }
        }
        else
        {
          m_isDone = true;
          Debug.Log("DownLoad complete1");
        }
      }
      else if (!m_isStop)
      {
        m_progress = 1;
        m_isDone = true;
        Debug.Log("DownLoad complete2");
      }

      fs.Close();
      fs.Dispose();

      // Runs on the worker thread, and only after a completed download.
      if (m_isDone && downloadParam.m_callback != null)
      {
        downloadParam.m_callback();
      }
    }
    catch (Exception e)
    {
      Debug.LogException(e);

      lock (m_exceptionQueue)
      {
        m_exceptionQueue.Enqueue(MultiLanguageUtil.ConvertLanguage("下载异常") + e.Message);
      }

      isException = true;
    }

    if (isException)
    {
      try
      {
        Debug.Log("DownThread Excetion");

        if (fs != null)
        {
          fs.Close();
          fs.Dispose();
        }

        Debug.Log("release fs");

        // The current thread is kept before m_thread is replaced. The new thread gets the same
        // parameters, and the old one is then aborted.
        Thread t = m_thread;

        m_thread = new Thread(DownThread);
        m_thread.IsBackground = true;
        m_thread.Start(param);

        Debug.Log("DownThread Restart");

        Debug.Log("DownThread will Abort");
        t.Abort();
      }
      catch (Exception e)
      {
        Debug.LogException(e);

        lock (m_exceptionQueue)
        {
          m_exceptionQueue.Enqueue(MultiLanguageUtil.ConvertLanguage("下载异常") + e.Message);
        }
      }



    }

  }



  private long GetLength(string url)
  {
    long length = 0;

    // Retries once a second until a nonzero length arrives. If stopped first, it returns 0.
    while (length == 0 && !m_isStop)
    {
      try
      {
        HttpWebRequest httpRequest = WebRequest.Create(url) as HttpWebRequest;

        httpRequest.Method = "HEAD";

        httpRequest.Timeout = 3000;
        httpRequest.ReadWriteTimeout = 3000;

        HttpWebResponse httpResponse = httpRequest.GetResponse() as HttpWebResponse;
        length = httpResponse.ContentLength;

        Debug.Log("GetLength " + length);
      }
      catch (Exception e)
      {

        Debug.LogException(e);

        lock (m_exceptionQueue)
        {
          m_exceptionQueue.Enqueue(MultiLanguageUtil.ConvertLanguage("获得长度异常") + e.Message);
        }

      }

      // No length yet (unreachable, or an empty answer): ask again a second later.
      if (length == 0)
      {
        Thread.Sleep(1000);
      }
    }

    return length;
  }

  /// <summary>
  /// Only sets the flag. The worker notices it at its next chunk or length attempt.
  /// </summary>
  public void Close()
  {
    m_isStop = true;
  }
}
