/*
 * Runs the first-launch resource flow. It gets the channel id, requests server data and, when no
 * package update is needed, downloads the resource archive, unzips it and loads UpdateScene. The
 * steps chain through callbacks: Awake, GetChannelIdCallback, GetResHttpCallback,
 * CheckDownLoadAsset, SureCallBack, DownLoadAsset. The download callback and the unzip thread only
 * set flags, which Update polls so the next steps run on the main thread. A PlayerPrefs key named
 * after the archive file marks it as already unzipped, so later launches skip the download. The UI
 * components read progress, lengths and errors through the public getters.
 */
using UnityEngine;
using System.IO;
using System;
using System.Text;
using System.Threading;

class DownloadAsset : MonoBehaviour
{
	/// <summary>
	/// Kept so the same URL can be passed to CheckServerDataPojo when the reply arrives.
	/// </summary>
	string m_cacheUrl;


	HttpDownLoad m_httpDownLoad;
	/// <summary>
	/// Set by the download completion callback, then cleared and handled in Update.
	/// </summary>
	bool m_downloadAssetComplete;
	/// <summary>
	/// Set by the unzip thread on success, then handled in Update.
	/// </summary>
	bool m_unzipAssetComplete;
	/// <summary>
	/// Error text from the unzip thread. Update shows it in a popup whose callback quits, then sets
	/// it back to null.
	/// </summary>
	string m_exMessage;

	/// <summary>
	/// All three screens come from the same prefab. The first is destroyed in SureCallBack and the
	/// downloading one when the download completes.
	/// </summary>
	GameObject m_firstHttpUI;
	GameObject m_downloadingUI;
	GameObject m_unzipUi;


	void Awake()
	{
		// Stops the screen from sleeping during a long download and unzip.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		//----frameutil
		if (GameObject.Find("frameUtilGo") == null)
		{
			// Created only when no object with this name exists, so a second FrameUtil is not
			// added.
			GameObject frameUtilGo = new GameObject("frameUtilGo");
			frameUtilGo.AddComponent<FrameUtil>();
		}
		//---channelLoader
		GameObject channelGo = new GameObject("channelLoader");
		// The channel id arrives in GetChannelIdCallback, which starts the rest of the flow.
		ChannelLoader channelLoader = channelGo.AddComponent<ChannelLoader>();
		channelLoader.GetChannel(GetChannelIdCallback);
		//----底板
		Camera UICamera = GameObject.Find("UICamera").GetComponent<Camera>();
		FrameUtil.AddDiBan(UICamera);

        m_firstHttpUI = FrameUtil._InstantiateGameObject("ui/downloading/loadAssetbundleUI", GameObject.Find("UIRoot").transform, true, true);
        DownloadAssetFirstHttpUI downloadAssetFirstHttpUI = m_firstHttpUI.AddComponent<DownloadAssetFirstHttpUI>();
		downloadAssetFirstHttpUI.Init();

	}

	/// <summary>
	/// A null or empty id is fatal: a popup appears, and confirming it quits. Otherwise the id
	/// replaces the configured channel before the server-data URL is built and requested.
	/// </summary>
	public void GetChannelIdCallback(string channelId)
	{
		if (!string.IsNullOrEmpty(channelId))
		{
			CommonUseConfig.m_Channel = channelId;
			Debug.Log("ChannelId ==== " + channelId);
			m_cacheUrl = UrlHelper.GetServerDataUrl();
			FrameUtil.GetHttpPost().SendHttp(m_cacheUrl, GetResHttpCallback, true);
		}
		else
		{
			Debug.LogError("GetChannelIdCallback " + channelId);
			FrameUtil.PopReminderUnderUIRoot("GetChannelIdCallback error", delegate () {
				Application.Quit();
			});
		}
	}


	/// <summary>
	/// On request failure this only logs, and the flow stops. If parsing fails, a prompt is shown
	/// and the check still runs on whatever FrameUtil.m_getServerDataPojo holds. The download path
	/// starts only when the server data passes the check and no package update is required.
	/// </summary>
	void GetResHttpCallback(bool isSuccess, byte[] data)
	{
		if (!isSuccess)
		{
			Debug.LogError("GetResHttpCallback ");
			return;
		}
		string utf8Str = Encoding.UTF8.GetString(data);
		Debug.Log("GetResHttpCallback " + utf8Str);
        try
        {
            FrameUtil.m_getServerDataPojo = LitJson.JsonMapper.ToObject<GetServerDataPojo>(utf8Str);
			
        }
        catch (Exception e)
        {
            FrameUtil.PopPrompt(new string[] { "GetResHttpCallback error " + utf8Str });
            Debug.LogException(e);
        }
        if (CheckVersion.CheckServerDataPojo(FrameUtil.m_getServerDataPojo, m_cacheUrl))
		{
			CheckVersion.HandleServerDataPojo(FrameUtil.m_getServerDataPojo);
			if (!CheckVersion.IsNeedUpdatePackage())
			{
				CheckDownLoadAsset();
			}
		}
    }

	/// <summary>
	/// The key is the file name of gameResUrl. For example, ".../res_12.zip" gives the key
	/// "res_12.zip" and the lastResVersion "res_12".
	/// </summary>
	void CheckDownLoadAsset()
	{
		string resUrl = FrameUtil.m_getServerDataPojo.clientVersionInfo.gameResUrl;
		Debug.Log("CheckDownLoadAsset " + resUrl);
		string fileName = Path.GetFileName(resUrl);
		if (FrameUtil.IsEditor())
		{
			// In the editor the key is removed first, so the download always runs there.
			PlayerPrefs.DeleteKey(fileName);
		}
		// The key exists only after a successful unzip, so the archive is skipped and the game
		// goes straight to UpdateScene.
		if (PlayerPrefs.HasKey(fileName))
		{
			CommonUseConfig.m_resVersionForDebug = fileName;
			string lastResVersion = Path.GetFileNameWithoutExtension(resUrl);
			PlayerPrefs.SetString("lastResVersion", lastResVersion);
			Debug.Log("LoadLevel UpdateScene");
			Application.LoadLevel("UpdateScene");
		}
		else if (CommonUseConfig.m_sdkType == ESdkType.enPRIVILIXAndroid && Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
		{
            // On this SDK type without a local network, the player is asked first. Confirming
            // passes fileName to SureCallBack; cancelling quits.
            GameObject popUI = FrameUtil._InstantiateGameObject("ui/PopDownLoadTip", GameObject.Find("UIRoot").transform, true, true);
			PopWindow popWindow = popUI.AddComponent<PopWindow>();
			popWindow.Init(MultiLanguageUtil.ConvertLanguage("推荐使用WLAN下载，检测到您当前WLAN还未打开或连接，是否继续下载"), SureCallBack, CancelCallBack, fileName, string.Empty, string.Empty);
		}
		else
		{
			SureCallBack(fileName);
		}

	}


	void CancelCallBack(object value)
	{
		Application.Quit();
	}

	/// <summary>
	/// The value is the archive file name, passed either by the popup or directly by
	/// CheckDownLoadAsset.
	/// </summary>
	void SureCallBack(object value)
	{
		string fileName = value as string;
		if (m_firstHttpUI != null)
		{
			UnityEngine.Object.Destroy(m_firstHttpUI);
		}

		string resVersion = Path.GetFileNameWithoutExtension(fileName);
		// A log request marking the start of the download, tagged with the resource version and
		// device details. It has no callback, so its result does not affect the flow.
		string httpUrl = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/client/clientLog?info=beginDownloadAsset" + resVersion +
			"&deviceOS=" + GUtil.ToUrlEncode(SystemInfo.operatingSystem) + "&resolution=x&deviceId=" + GameConfig.getDeviceId() + "&deviceModel=" + GUtil.ToUrlEncode(SystemInfo.deviceModel);

		FrameUtil.GetHttpsPost().SendHttp(httpUrl, null, true, true);
		DownLoadAsset();


	}

	/// <summary>
	/// Clears Unity's cache and adds CleanAsset before downloading. The save path,
	/// persistentDataPath plus "/" plus the file name, is rebuilt the same way in
	/// DownloadAssetComplete and UnZipAssetComplete.
	/// </summary>
	void DownLoadAsset()
	{
		Caching.CleanCache();
		GameObject cleanGo = new GameObject("cleanGo");
		cleanGo.AddComponent<CleanAsset>();
		string resUrl = FrameUtil.m_getServerDataPojo.clientVersionInfo.gameResUrl;
		Debug.Log("DownLoadAsset " + resUrl);
		string fileName = Path.GetFileName(resUrl);
		string saveFile = Application.persistentDataPath + "/" + fileName;
		Debug.Log("saveFile " + saveFile);
		m_httpDownLoad = new HttpDownLoad();
		try
		{
			// The completion callback only sets a flag; Update does the follow-up work. An
			// exception from the call itself shows a popup that quits. The downloading UI is
			// created either way.
			m_httpDownLoad.DownLoad(resUrl, saveFile, delegate () {
				m_downloadAssetComplete = true;
			});
		}
		catch (Exception e)
		{
			Debug.LogException(e);
			FrameUtil.PopReminderUnderUIRoot("DownLoadAsset " + e.Message, PopErro);
		}
        m_downloadingUI = FrameUtil._InstantiateGameObject("ui/downloading/loadAssetbundleUI", GameObject.Find("UIRoot").transform, true, true);
		DownloadAssetUI downloadAssetUI = m_downloadingUI.AddComponent<DownloadAssetUI>();
		downloadAssetUI.Init(this);
	}
	void PopErro()
	{
		Application.Quit();
	}
	void Update()
	{
		if (m_downloadAssetComplete)
		{
			// Each flag is cleared before its handler runs, so each completion is handled once.
			m_downloadAssetComplete = false;
			DownloadAssetComplete();
		}
		if (m_unzipAssetComplete)
		{
			m_unzipAssetComplete = false;
			UnZipAssetComplete();
		}
		if (m_exMessage != null)
		{
			FrameUtil.PopReminderUnderUIRoot(m_exMessage, PopErro);
			m_exMessage = null;
		}
	}

	/// <summary>
	/// Sends the end-of-download log and unzips on a background thread so the main thread keeps
	/// drawing the progress UI. The downloading UI is swapped for the unzip UI even when an
	/// exception was caught.
	/// </summary>
	void DownloadAssetComplete()
	{
		Debug.Log("DownloadAssetComplete");
		try
		{
			string resUrl = FrameUtil.m_getServerDataPojo.clientVersionInfo.gameResUrl;
			string fileName = Path.GetFileName(resUrl);
			string saveFile = Application.persistentDataPath + "/" + fileName;
			string unzipDir = FrameUtil.GetUnzipDir() + "/";
			UnzipParam unzipParam = new UnzipParam();
			unzipParam.m_filePath = saveFile;
			unzipParam.m_unzipDir = unzipDir;


			string resVersion = Path.GetFileNameWithoutExtension(fileName);
			string httpUrl = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/client/clientLog?info=endDownloadAsset" + resVersion +
				"&deviceOS=" + GUtil.ToUrlEncode(SystemInfo.operatingSystem) + "&resolution=x&deviceId=" + GameConfig.getDeviceId() + "&deviceModel=" + GUtil.ToUrlEncode(SystemInfo.deviceModel);

			FrameUtil.GetHttpsPost().SendHttp(httpUrl, null, true, true);


			Thread thread = new Thread(UnZipThread);
			// A background thread does not keep the process alive on exit.
			thread.IsBackground = true;
			thread.Start(unzipParam);

		}
		catch (Exception e)
		{
			Debug.LogException(e);
			FrameUtil.PopReminderUnderUIRoot("DownloadAssetComplete " + e.Message, PopErro);
		}
		//destroy downloading
		if (m_downloadingUI != null)
		{
			UnityEngine.Object.Destroy(m_downloadingUI);
		}
        m_unzipUi = FrameUtil._InstantiateGameObject("ui/downloading/loadAssetbundleUI", GameObject.Find("UIRoot").transform, true, true);
		UnzipAssetUI unzipAssetUI = m_unzipUi.AddComponent<UnzipAssetUI>();
		unzipAssetUI.Init(this);
	}

	/// <summary>
	/// Carries both paths, because Thread.Start passes the worker a single object.
	/// </summary>
	private class UnzipParam
	{
		public string m_filePath;
		public string m_unzipDir;
	}

	/// <summary>
	/// Runs on the worker thread and reports back only through m_unzipAssetComplete or m_exMessage,
	/// which Update reads.
	/// </summary>
	private void UnZipThread(object param)
	{

		try
		{
			UnzipParam unzipParam = param as UnzipParam;
			Debug.Log("UnZipThread dir " + unzipParam.m_unzipDir);
			FileStream fileStream = new FileStream(unzipParam.m_filePath, FileMode.Open);
			UnzipDir.UnZipDirectory(fileStream, unzipParam.m_unzipDir);
			fileStream.Close();
			fileStream.Dispose();
			Debug.Log("UnZipThread complete ");

			m_unzipAssetComplete = true;
		}
		catch (Exception e)
		{
			Debug.LogException(e);
			m_exMessage = e.Message;
		}
	}

	/// <summary>
	/// Sends the unzip log, deletes the archive outside the editor and records the key, the debug
	/// version and lastResVersion. It then loads UpdateScene; any exception shows a popup that
	/// quits.
	/// </summary>
	void UnZipAssetComplete()
	{
		Debug.Log("unzip success");
		string httpUrl = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/client/clientLog?info=unzipSuccess" +
			"&deviceOS=" + GUtil.ToUrlEncode(SystemInfo.operatingSystem) + "&resolution=x&deviceId=" + GameConfig.getDeviceId() + "&deviceModel=" + GUtil.ToUrlEncode(SystemInfo.deviceModel);
		FrameUtil.GetHttpsPost().SendHttp(httpUrl, null, true, true);

		try
		{
			string resUrl = FrameUtil.m_getServerDataPojo.clientVersionInfo.gameResUrl;
			string fileName = Path.GetFileName(resUrl);
			string saveFile = Application.persistentDataPath + "/" + fileName;
			if (!FrameUtil.IsEditor())
			{
				File.Delete(saveFile);
				Debug.Log("deleteFileSuccess");
			}
			// CheckDownLoadAsset only tests whether the key exists with HasKey, so the stored
			// value is never read here.
			PlayerPrefs.SetString(fileName, "haha");
			Debug.Log("saveKey " + fileName);
			CommonUseConfig.m_resVersionForDebug = fileName;
			string lastResVersion = Path.GetFileNameWithoutExtension(resUrl);
			PlayerPrefs.SetString("lastResVersion", lastResVersion);
			Debug.Log("LoadLevel UpdateScene");
			Application.LoadLevel("UpdateScene");

		}
		catch (Exception e)
		{
			Debug.LogException(e);
			FrameUtil.PopReminderUnderUIRoot("UnZipAssetComplete " + e.Message, PopErro);
		}
	}

	/// <summary>
	/// Returns 0 until DownLoadAsset has created the downloader.
	/// </summary>
	public float GetDownLoadProgress()
	{
		if (m_httpDownLoad != null)
		{
			return m_httpDownLoad.m_progress;
		}
		return 0;
	}
	public int GetDownLoadTotalLength()
	{
		if (m_httpDownLoad != null)
		{
			// The total length is narrowed to int for the UI.
			return (int)m_httpDownLoad.m_totalLength;
		}
		return 0;
	}
	/// <summary>
	/// Reads a static counter kept by UnzipDir, so the value can be read whether or not an unzip
	/// has started.
	/// </summary>
	public int GetUnzipLength()
	{
		return UnzipDir.s_curLength;
	}

	/// <summary>
	/// Closes the download when this object is destroyed, for example on a scene change.
	/// </summary>
	public void OnDestroy()
	{
		if (m_httpDownLoad != null)
		{
			m_httpDownLoad.Close();
		}
	}

	/// <summary>
	/// Each call removes at most one message under a lock on the queue. It returns null when the
	/// queue is empty or no download has started.
	/// </summary>
	public string GetDownloadException()
	{
		if (m_httpDownLoad != null)
		{
			lock (m_httpDownLoad.m_exceptionQueue)
			{
				if (m_httpDownLoad.m_exceptionQueue.Count > 0)
				{
					string s = m_httpDownLoad.m_exceptionQueue.Dequeue();
					return s;
				}

				return null;
			}
		}
		else
		{
			return null;
		}
	}



}
