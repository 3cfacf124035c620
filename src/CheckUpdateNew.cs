/*
 * Runs at startup to bring the local table data up to the version the server reports, then loads
 * the ChoseLanguage scene. Awake registers the device once, resets cached content when the client
 * version key is new, and reads the local data version from the versionFile preference. If that
 * version differs from the server's, it downloads the zip from the server-supplied URL and unpacks
 * it; otherwise it goes straight on. Both paths send an updateEnd log request and store the server
 * version as curTableVersion. Download or unzip failures show a reminder whose button quits the
 * application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;

class CheckUpdateNew : MonoBehaviour
{
    /// <summary>
    /// Third comma-separated field of the versionFile preference; stays 0 when the key is absent or
    /// has fewer than three fields.
    /// </summary>
    private int m_localVersion;
    private int m_serverVersion;
    private WWW m_zipWWW;

    private void Awake()
    {
        if (FrameUtil.IsEditor())
        {
            Debug.Log("PlayerPrefs.DeleteVersionKey");
            // Deleting this key in the editor makes NewVersionClean treat every run as a new
            // client version, so the cache and versionFile reset happen each time.
            PlayerPrefs.DeleteKey("versionKey" + CommonUseConfig.m_Version);
        }

        TryRegisterNewDevice();
        // NewVersionClean must run before LoadLocalConfigFile, because on a new client version it
        // rewrites versionFile to version 1, and the read then picks that up.
        NewVersionClean();
        LoadLocalConfigFile();
        m_serverVersion = FrameUtil.m_getServerDataPojo.clientDictInfo.curDictDataVersion;

        // Any mismatch, higher or lower, triggers a download; for example, local 1 and server 7
        // loads the zip.
        if (m_serverVersion != m_localVersion)
        {
            Caching.CleanCache();
            StartCoroutine(LoadZip());
        }
        else
        {
            string url11 = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName()
                + "/web/client/clientLog?info=updateEnd" + "&deviceOS=" + GUtil.ToUrlEncode(SystemInfo.operatingSystem)
                + "&resolution=x" + "&deviceId=" + GameConfig.getDeviceId() + "&deviceModel=" + GUtil.ToUrlEncode(SystemInfo.deviceModel);

            FrameUtil.GetHttpsPost().SendHttp(url11, null, true, true);

            Debug.Log("-----------------------------------------------------无需更新！-----------------------------------------------------");
            CommonUseConfig.m_tableVersion = m_serverVersion.ToString();
            PlayerPrefs.SetString("curTableVersion", CommonUseConfig.m_tableVersion);

            Debug.Log("LoadLevel ChoseLanguage");
            Application.LoadLevel("ChoseLanguage");
        }
    }

    void Update()
    {
    }
    IEnumerator LoadZip()
    {
        m_zipWWW = new WWW(FrameUtil.m_getServerDataPojo.clientDictInfo.updateUrl);
        yield return m_zipWWW;
        // Invoke calls the parameterless HandleZip by name 0.1 s after the download finishes, and
        // that method then passes the bytes on.
        Invoke("HandleZip", 0.1f);
    }

    void HandleZip()
    {
        // An empty error string is treated the same as no error.
        if (m_zipWWW.error == null || ((m_zipWWW.error != null) && m_zipWWW.error == string.Empty))
        {
            HandleZip(m_zipWWW.bytes);
        }
        else
        {
            Debug.LogError("LoadServerZipFile " + m_zipWWW.error);
            FrameUtil.PopReminderUnderUIRoot("LoadServerZipFile " + m_zipWWW.error, SureKnowVersionError);
        }
    }
    void HandleZip(byte[] bytes)
    {

        string path = FrameUtil.GetUnzipDir();
        try
        {
            path = path + "/";
            Debug.Log("HandleZip " + path);

            MemoryStream ms = new MemoryStream(bytes);
            UnzipDir.UnZipDirectory(ms, path);

            // Stores the server version as the third field, which LoadLocalConfigFile reads on the
            // next launch; for example, server 7 gives ShenHenUpdate.zip,1,7.
            string versionInfoStr = "ShenHenUpdate.zip" + "," + 1 + "," + m_serverVersion;
            PlayerPrefs.SetString("versionFile", versionInfoStr);

            string url1 = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/client/clientLog?info=updateEnd"
                + "&deviceOS=" + GUtil.ToUrlEncode(SystemInfo.operatingSystem)
                + "&resolution=x" + "&deviceId=" + GameConfig.getDeviceId() + "&deviceModel=" + GUtil.ToUrlEncode(SystemInfo.deviceModel);

            FrameUtil.GetHttpsPost().SendHttp(url1, null, true, true);

            Debug.Log("-----------------------------------------------------更新完毕！-----------------------------------------------------");
            CommonUseConfig.m_tableVersion = m_serverVersion.ToString();
            PlayerPrefs.SetString("curTableVersion", CommonUseConfig.m_tableVersion);

            Debug.Log("LoadLevel ChoseLanguage");
            Application.LoadLevel("ChoseLanguage");
        }
        catch (Exception e)
        {
            Debug.LogError("HandleZip " + e.Message);
            FrameUtil.PopReminderUnderUIRoot("HandleZip " + e.Message, OnUnZipErrorYesClick);
        }

    }

    private void SureKnowVersionError()
    {
        Application.Quit();
    }

    private void OnUnZipErrorYesClick()
    {
        Application.Quit();
    }

    private void LoadLocalConfigFile()
    {
        string temp = PlayerPrefs.GetString("versionFile");
        string[] versionArray = temp.Split(',');
        // When the key is absent or malformed there are fewer than three fields, and
        // m_localVersion keeps its default of 0, so any nonzero server version causes a download.
        if (versionArray.Length >= 3)
        {
            int.TryParse(versionArray[2], out m_localVersion);
        }
    }
    /// <summary>
    /// Download progress from 0 to 1 for a loading display; returns 0 before LoadZip has created
    /// the request.
    /// </summary>
    public float GetProgress()
    {
        if (m_zipWWW != null)
        {
            return m_zipWWW.progress;
        }
        return 0f;
    }
    public static void NewVersionClean()
    {
        // The key includes the client version, so this block runs once for each new version value.
        if (!PlayerPrefs.HasKey("versionKey" + CommonUseConfig.m_Version.ToString()))
        {
            PlayerPrefs.SetFloat("versionKey" + CommonUseConfig.m_Version, CommonUseConfig.m_Version);

            if (FrameUtil.GetSDKSpecialBase().IsUseOutBigRes())
            {
                // plugin的项目 清空缓存
                Caching.CleanCache();
            }
            else
            {
                // 非plugin的项目 清空缓存目录
                GameObject go = new GameObject("cleanGo");
                go.AddComponent<CleanAsset>();
                CleanAsset.CleanAllPersistentFile();
            }

            // Resets versionFile so the local data version reads as 1 until a download replaces
            // it.
            CreateLocalConfigFile();
        }
    }

    private static void CreateLocalConfigFile()
    {
        string versionInfoStr = "ZhanGuoUpdate.zip" + "," + 1 + "," + 1;
        PlayerPrefs.SetString("versionFile", versionInfoStr);
    }

    public static void TryRegisterNewDevice()
    {
        // The NewDevice key is written before the request is sent, so registration is attempted at
        // most once while the preference exists, even if the request fails.
        if (!PlayerPrefs.HasKey("NewDevice"))
        {
            PlayerPrefs.SetString("NewDevice", "haha");
            //渠道ID,设备ID,客户端版本
            string info = CommonUseConfig.m_Channel + "," + GameConfig.getDeviceId() + "," + CommonUseConfig.m_Version;
            try
            {
                string url = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/client/clientSetup?info=" + info;
                Debug.Log("RegisterNewDevice " + url);
                using (WebClient client = new WebClient())
                {
                    System.Uri uri = new Uri(url);
                    client.DownloadDataCompleted += RegisterNewDeviceCallback;
                    // The request runs asynchronously; RegisterNewDeviceCallback only logs the
                    // response body.
                    client.DownloadDataAsync(uri);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("RegisterNewDevice " + e.Message);
            }
        }
    }
    static void RegisterNewDeviceCallback(System.Object sender, DownloadDataCompletedEventArgs e)
    {
        try
        {
            // Result throws when the request failed or was cancelled, and the catch turns that
            // into an error log.
            byte[] bt = e.Result;
            string rs = Encoding.UTF8.GetString(bt);
            Debug.Log("RegisterNewDeviceCallback " + rs);

        }
        catch (Exception ex)
        {
            Debug.LogError("RegisterNewDeviceCallback " + ex.Message);
        }
    }

}
