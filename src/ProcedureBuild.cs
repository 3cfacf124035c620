using System;
using UnityEngine;
using Tuner;
using Tuner.Resource;

/// <summary>
/// The main city. Enter loads the city scene's bundles (day or night), sets up the city module
/// with its camera, and then opens BuildMainUI under UIRoot; IsLoading is true until the menu is
/// up. Leave removes the menu, the scene and the module.
/// </summary>
public class ProcedureBuild : ProcedureBase
{
    /// <summary>
    /// Night runs from 18:00 to 6:00 on the server's clock.
    /// </summary>
    private const int NIGHT_BEGIN_HOUR = 18;
    private const int NIGHT_END_HOUR = 6;

    private static bool s_useNightScene;

    private bool m_isLoading;
    private int m_waitBundleCount;
    private GameObject m_sceneRoot;
    private GameObject m_buildMainUI;

    /// <summary>
    /// Whether the city shown (or being loaded) is the night scene, picked when the city is entered.
    /// </summary>
    public static bool IsUseNightScene()
    {
        return s_useNightScene;
    }

    public bool IsLoading()
    {
        return m_isLoading;
    }

    public override ProcedureType GetProcedureType()
    {
        return ProcedureType.Build;
    }

    public override void Enter(object param)
    {
        m_isLoading = true;
        DateTime now = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        s_useNightScene = now.Hour >= NIGHT_BEGIN_HOUR || now.Hour < NIGHT_END_HOUR;

        m_sceneRoot = new GameObject("BuildScene");
        ModuleBuild moduleBuild = new ModuleBuild();
        moduleBuild.Init(m_sceneRoot.transform);
        SingletonMgr.GetModuleMgr().SetModuleBuild(moduleBuild);

        // The scene is art: a bundle that fails to load is logged and the city opens without it.
        string[] bundles = s_useNightScene
            ? new string[] { GameConfig.cityNightBundle, GameConfig.buildNightSceneDataBundle }
            : new string[] { GameConfig.cityBundle, GameConfig.buildSceneDataBundle };
        m_waitBundleCount = bundles.Length;
        for (int i = 0; i < bundles.Length; i++)
        {
            FrameUtil.GetResRoot().AddRequestCheckCallback(LocationHelper.GetLoadFileURL(bundles[i]), "ab", OnLoadSceneBundle, m_sceneRoot);
        }
        SingletonMgr.GetSoundMgr().PlayBgMusic(GUtil.GetMainCityBgMusic());
    }

    public override void Leave()
    {
        m_isLoading = false;
        if (m_buildMainUI != null)
        {
            GameObject.Destroy(m_buildMainUI);
            m_buildMainUI = null;
        }
        if (m_sceneRoot != null)
        {
            GameObject.Destroy(m_sceneRoot);
            m_sceneRoot = null;
        }
        SingletonMgr.GetModuleMgr().SetModuleBuild(null);
    }

    private void OnLoadSceneBundle(string url, object value, E_Resource_ErrorCode result, string message, object param)
    {
        if (result == E_Resource_ErrorCode.Success)
        {
            UITools.InstantiateGameObject(value as GameObject, m_sceneRoot.transform);
        }
        else
        {
            Debug.LogError("ProcedureBuild scene bundle " + url + " " + message);
        }
        m_waitBundleCount--;
        if (m_waitBundleCount == 0)
        {
            ShowBuildMainUI();
        }
    }

    private void ShowBuildMainUI()
    {
        m_buildMainUI = UITools.InstantiateGameObject("ui/build/BuildMainUI", FrameUtil.GetUIRoot());
        m_buildMainUI.AddComponent<BuildMainUI>();
        m_isLoading = false;
        // The login screen is left behind by now, as LoginLogic does when it opens the first guide.
        GameObject login = GameObject.Find("LoginUIManager");
        if (login != null)
        {
            GameObject.Destroy(login);
        }
    }
}
