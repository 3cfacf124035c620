using UnityEngine;

/// <summary>
/// The league. The league's scene is art and is not loaded: Enter opens the member list screen
/// under UIRoot, and Leave removes it.
/// </summary>
public class ProcedureLeague : ProcedureBase
{
    private GameObject m_memberUI;

    public override ProcedureType GetProcedureType()
    {
        return ProcedureType.League;
    }

    public override void Enter(object param)
    {
        m_memberUI = UITools.InstantiateGameObject("ui/League/LeagueMemberUIManager", FrameUtil.GetUIRoot());
        m_memberUI.AddComponent<LeagueMemberUIManager>().Init();
    }

    public override void Leave()
    {
        if (m_memberUI != null)
        {
            GameObject.Destroy(m_memberUI);
            m_memberUI = null;
        }
    }
}
