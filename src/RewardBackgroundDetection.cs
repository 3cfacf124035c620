using System.Collections.Generic;
using Tuner.Data;
using TDStruct;

/// <summary>
/// Counts the rewards waiting on the reward screen, for the main city's badge. GetCanGetNum
/// recomputes the counts; the three counts keep the last result.
/// </summary>
public class RewardBackgroundDetection
{
    public int TaskNum;
    /// <summary>
    /// The client holds only the done lists of daily tasks and achievements; their conditions come
    /// with their panels, so nothing here counts them as claimable.
    /// </summary>
    public int DailyTaskNum;
    public int AnchievementNum;

    /// <summary>
    /// Target tasks count as TaskUIManager lists and judges them: level reached, not done, and the
    /// condition met, for the conditions that the player's data answers.
    /// </summary>
    public int GetCanGetNum()
    {
        TaskNum = 0;
        DataPool dataPool = SingletonMgr.GetDataPool();
        TDTableReader table = TDRoot.getTable("task");
        if (table != null)
        {
            foreach (task data in table.GetAllStruct<task>())
            {
                if (!dataPool.m_taskDataMgr.CompletedTargetTask.Contains(data.MissionId)
                    && data.PlayerLevel <= dataPool.PlayerInfo.Level
                    && IsConditionMet(dataPool, data))
                {
                    TaskNum++;
                }
            }
        }
        return TaskNum + DailyTaskNum + AnchievementNum;
    }

    /// <summary>
    /// The login reply carries no sign-in state, so there is no sign-in to remind of.
    /// </summary>
    public bool SignRemind()
    {
        return false;
    }

    private static bool IsConditionMet(DataPool dataPool, task data)
    {
        switch (data.Condition)
        {
            case 1:
                return dataPool.PlayerInfo.Level >= data.Condition_num;
            case 2:
                return dataPool.m_pveDataMgr.PveList.Exists(pve => pve.Id == data.Condition_id);
            case 3:
                return dataPool.m_leaderDataMgr.Leaders.Exists(leader => leader.Star >= data.Condition_num);
            case 4:
                return dataPool.m_taskDataMgr.TaskStateData != null && dataPool.m_taskDataMgr.TaskStateData.CompositionEquipMaxQuality >= data.Condition_num;
            case 5:
                return dataPool.m_buildDataMgr.Buildings.Exists(building => building.Buildtype == data.Condition_id);
            case 6:
                return dataPool.m_buildDataMgr.Buildings.Exists(building => building.Buildtype == data.Condition_id && building.Level >= data.Condition_num);
            case 101:
                return dataPool.m_taskDataMgr.TaskStateData != null && dataPool.m_taskDataMgr.TaskStateData.UpgradeEquipMaxLv >= data.Condition_num;
        }
        return false;
    }
}
