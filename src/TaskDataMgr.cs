using System.Collections.Generic;

/// <summary>
/// Ids of the passed target, daily and achievement tasks, and the task state, from the login
/// message.
/// </summary>
public class TaskDataMgr
{
    public List<int> CompletedTargetTask = new List<int>();
    public List<int> CompletedDailyTask = new List<int>();
    public List<int> CompletedAchievements = new List<int>();
    public Msg.TaskStateChangeS2C TaskStateData;
}
