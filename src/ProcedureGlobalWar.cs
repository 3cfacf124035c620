using UnityEngine;

/// <summary>
/// The global war. Enter sets up the world map module, which opens the global war screen, and
/// shows the loading screen until MsgCallback says the first reply about the player's country-war
/// info has been handled. The map's scene is art and is not loaded. Leave removes the screens,
/// the scene and the module.
/// </summary>
public class ProcedureGlobalWar : ProcedureBase
{
    private GameObject m_sceneRoot;
    private GlobalWarLoading m_loading;

    public override ProcedureType GetProcedureType()
    {
        return ProcedureType.GlobalWar;
    }

    public override void Enter(object param)
    {
        m_loading = UITools.InstantiateGameObject("ui/Loading/GlobalWarLoading", FrameUtil.GetUIRoot()).AddComponent<GlobalWarLoading>();
        m_sceneRoot = new GameObject("GlobalWarScene");
        GlobalWarModule module = new GlobalWarModule();
        SingletonMgr.GetModuleMgr().SetGlobalWarModule(module);
        module.Init(m_sceneRoot.transform);
    }

    public void MsgCallback()
    {
        if (m_loading != null)
        {
            m_loading.PlayTweenAndDestroy();
            m_loading = null;
        }
    }

    public override void Leave()
    {
        if (m_loading != null)
        {
            GameObject.Destroy(m_loading.gameObject);
            m_loading = null;
        }
        GlobalWarModule module = SingletonMgr.GetModuleMgr().GetGlobalWarModule();
        if (module != null)
        {
            module.Clear();
            SingletonMgr.GetModuleMgr().SetGlobalWarModule(null);
        }
        if (m_sceneRoot != null)
        {
            GameObject.Destroy(m_sceneRoot);
            m_sceneRoot = null;
        }
    }
}
