using System.Collections.Generic;

/// <summary>
/// The achievement tab of the reward screen. The client holds only the ids of the achievements
/// claimed (TaskDataMgr.CompletedAchievements); the achievements are not brought in yet, so it shows
/// no rows and has none to lay out.
/// </summary>
public class AnchievementUIManager : CMonoBehaviour
{
    public void Init(List<int> aList, RewardUIManager obj)
    {
    }

    public void TableReposition()
    {
    }
}
