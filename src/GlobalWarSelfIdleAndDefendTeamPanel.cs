/*
 * Fills a grid with the player's own formations tied to one world cell. Init must be called with
 * the cell and the UI manager. It keeps each formation that is defending this cell id with
 * DefendType 1, defending this cell's world city id with DefendType 2, or scheduled to this cell's
 * city id. Each match gets an item prefab under the grid, and the grid is re-laid out afterwards.
 */
using UnityEngine;
class GlobalWarSelfIdleAndDefendTeamPanel :MonoBehaviour
{
    private GlobalWarUiMgr m_uiMgr;
    private GlobalWarCell m_cellInfo;
    private UIGrid m_teamGrid;

    public void Init(GlobalWarCell cellInfo,GlobalWarUiMgr uiMgr)
    {
        m_cellInfo = cellInfo;
        m_uiMgr = uiMgr;

        // The grid is looked up inside Init rather than Awake, so it is only ready once Init has
        // run.
        m_teamGrid = GUtil.FindGameObjectInChildren("Grid", this.transform).GetComponent<UIGrid>();

        foreach (var formationWrapper in m_uiMgr.GetModule().GetGlobalWarDataMgr().GetFormationDataMgr().GetSelfFormationList())
        {
            if ((formationWrapper.IsDefendState() && formationWrapper.m_formationMsg.DefendType == 1 && formationWrapper.m_formationMsg.DefendObjId == m_cellInfo.GetCellId()) ||
            (formationWrapper.IsScheduleState() && formationWrapper.m_formationMsg.ScheduleCityId == m_cellInfo.GetCityId()) || (formationWrapper.IsDefendState() && formationWrapper.m_formationMsg.DefendType == 2 && formationWrapper.m_formationMsg.DefendObjId == m_cellInfo.GetWorldCityId()))
            {
                    GameObject item = GUtil.InstancePrefab("ui/GlobalWar/MainUI/SelfIdleAndDefendTeamItem");
                    item.transform.parent = m_teamGrid.transform;
                    item.transform.localScale = Vector3.one;
                    SelfIdleAndDefendTeamItem cell = item.AddComponent<SelfIdleAndDefendTeamItem>();
                    cell.Init(formationWrapper, m_uiMgr);
            }
        }

        // Asks the grid to re-lay out the newly added items.
        m_teamGrid.repositionNow = true;
    }
}
