using UnityEngine;

/// <summary>
/// The info panel of the player's own plain or resource cell: its buttons open the fort chooser
/// and the panel of the teams that stay on the cell.
/// </summary>
public class CellInfoUISelfCommonAndRes : MonoBehaviour
{
    private GlobalWarCell m_cellInfo;
    private GlobalWarUiMgr m_uiMgr;

    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
        m_cellInfo = cellInfo;
        m_uiMgr = uiMgr;
        GUtil.FindGameObjectInChildren("fortBtn", transform).GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickFort));
        GUtil.FindGameObjectInChildren("teamBtn", transform).GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickTeam));
    }

    private void OnClickFort()
    {
        GameObject go = UITools.InstantiateGameObject("ui/GlobalWar/Fortification/FortificationUI", m_uiMgr.transform);
        go.AddComponent<FortificationUI>().Init(m_cellInfo, m_uiMgr);
        Destroy(gameObject);
    }

    private void OnClickTeam()
    {
        GameObject go = UITools.InstantiateGameObject("ui/GlobalWar/MainUI/SelfIdleAndDefendTeamPanel", m_uiMgr.transform);
        go.AddComponent<GlobalWarSelfIdleAndDefendTeamPanel>().Init(m_cellInfo, m_uiMgr);
        Destroy(gameObject);
    }
}
