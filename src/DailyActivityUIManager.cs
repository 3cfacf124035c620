using System.Collections.Generic;

/// <summary>
/// The daily-task tab of the reward screen. The client holds only the ids of today's done daily
/// tasks (TaskDataMgr.CompletedDailyTask); the tasks themselves come with this tab's own issue, so
/// it shows no rows yet and has none to lay out.
/// </summary>
public class DailyActivityUIManager : CMonoBehaviour
{
    public void Init(List<int> aList, RewardUIManager obj)
    {
    }

    public void TableReposition()
    {
    }
}
