using UnityEngine;

/// <summary>
/// The world map of the global war procedure: its camera, the global war screen under UIRoot and,
/// once the player's country-war info has come, the cell world.
/// </summary>
public class GlobalWarModule
{
    public Camera m_mainCamera;
    public Camera m_nguiCamera;

    private Transform m_sceneRoot;
    private GlobalWarCellWorld m_cellWorld;
    private GlobalWarUiMgr m_uiMgr;

    public void Init(Transform sceneRoot)
    {
        m_sceneRoot = sceneRoot;
        GameObject cameraGo = new GameObject("GlobalWarCamera");
        cameraGo.transform.parent = sceneRoot;
        m_mainCamera = cameraGo.AddComponent<Camera>();
        m_nguiCamera = FrameUtil.GetUIRoot().GetComponentInChildren<Camera>();

        GameObject uiGo = UITools.InstantiateGameObject("ui/GlobalWar/MainUI/GlobalWarMainUI", FrameUtil.GetUIRoot());
        m_uiMgr = uiGo.AddComponent<GlobalWarUiMgr>();
        m_uiMgr.Init(this);
    }

    public GlobalWarUiMgr GetUIMgr()
    {
        return m_uiMgr;
    }

    /// <summary>
    /// The session's country-war data, which the main city created.
    /// </summary>
    public GlobalWarDataMgr GetGlobalWarDataMgr()
    {
        return SingletonMgr.GetDataPool().m_globalWarDataMgr;
    }

    /// <summary>
    /// Builds the cell world anew from the stored info; the map is then ready, so the procedure's
    /// loading screen goes.
    /// </summary>
    public void InitGlobalWarWorld()
    {
        if (m_cellWorld != null)
        {
            GameObject.Destroy(m_cellWorld.gameObject);
        }
        GameObject worldGo = new GameObject("GlobalWarCellWorld");
        worldGo.transform.parent = m_sceneRoot;
        m_cellWorld = worldGo.AddComponent<GlobalWarCellWorld>();
        m_cellWorld.Init(this);
        SingletonMgr.GetProcedureGlobalWar().MsgCallback();
    }

    public void Clear()
    {
        if (m_uiMgr != null)
        {
            GameObject.Destroy(m_uiMgr.gameObject);
            m_uiMgr = null;
        }
    }
}
