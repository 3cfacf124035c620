using System;
using Tuner.Resource;
using UnityEngine;

/// <summary>
/// The game's start, on the login scene. The first time it creates the managers and loads the
/// tables; every time it opens the login screen. ReturnToLogin comes back here.
/// </summary>
public class StartUp : MonoBehaviour
{
    /// <summary>The app sign that the login request carries.</summary>
    public static string m_haha = "haha";

    void Awake()
    {
        if (SingletonMgr.GetSingletonMgr() == null)
        {
            new GameObject("SingletonMgr").AddComponent<SingletonMgr>();
            ServerCallbackDataMgr.Init();
            FrameUtil.GetSDKSpecialBase();
            LoadTables();
        }
        OpenLogin();
    }

    /// <summary>Loads every table that XlsTableMgr registers from Resources/data.</summary>
    public static void LoadTables()
    {
        XlsTableMgr.Init();
        foreach (object cache in XlsTableMgr.m_tableCacheList)
        {
            Type type = cache.GetType();
            string path = "data/" + type.GetGenericArguments()[0].Name;
            TextAsset text = Resources.Load<TextAsset>(path);
            E_Resource_ErrorCode result = text != null ? E_Resource_ErrorCode.Success : E_Resource_ErrorCode.LoadFailed;
            XlsTableMgr.LoadOneByteCallback(path, text != null ? text.bytes : null, result, string.Empty, type);
        }
        XlsTableMgr.InitBytesCallback();
    }

    void OpenLogin()
    {
        GameObject login = UITools.InstantiateGameObject("ui/Login/LoginUIManager", GameObject.Find("UIRoot").transform);
        login.AddComponent<LoginUIManagerNew>();
    }

    public void ReturnToLogin()
    {
        Application.LoadLevel("Login");
    }
}
