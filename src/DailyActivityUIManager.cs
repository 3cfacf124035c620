using System.Collections.Generic;

/// <summary>
/// The daily tab of the reward screen: the free dinner row. The client holds only the ids of
/// today's done daily tasks (TaskDataMgr.CompletedDailyTask) and no daily task table, so no task
/// rows are listed.
/// </summary>
public class DailyActivityUIManager : CMonoBehaviour
{
    private UITable m_Table;

    void Awake()
    {
        InitRely();
    }

    public override void InitRely()
    {
        m_Table = GUtil.FindGameObjectInChildren("DailyTable", transform).GetComponent<UITable>();
    }

    public void Init(List<int> aList, RewardUIManager obj)
    {
        UITools.ClearList(m_Table.transform);
        UITools.InstantiateGameObject("ui/Reward/DailyItem", m_Table.transform).AddComponent<LuxuryDining>().Init(obj);
        m_Table.Reposition();
    }

    public void TableReposition()
    {
        UITools.ClearList(m_Table.transform);
        m_Table.Reposition();
    }
}
