using System.Collections.Generic;
using Tuner.Data;

/// <summary>
/// The main city's activity badge: Init gathers the challenge activities (Activity rows) that the
/// player's level opens, and GetActivityCount tells whether one of them is not cleared yet.
/// </summary>
public class ActivityCount
{
    private List<int> m_openIds = new List<int>();

    public void Init()
    {
        m_openIds.Clear();
        TDTableReader table = TDRoot.getTable("Activity");
        if (table == null)
        {
            return;
        }
        int level = SingletonMgr.GetDataPool().PlayerInfo.Level;
        foreach (TDStruct.Activity row in table.GetAllStruct<TDStruct.Activity>())
        {
            if (row.Level <= level)
            {
                m_openIds.Add(row.ID);
            }
        }
    }

    public bool GetActivityCount()
    {
        List<int> cleared = SingletonMgr.GetDataPool().m_activityDataMgr.m_ClearChalengeActivityList;
        return m_openIds.Exists(id => !cleared.Contains(id));
    }
}
