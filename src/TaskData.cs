/// <summary>
/// One row of the mission list: the mission, whether it can be claimed, its progress towards
/// Condition_num, and ShorId, the sort key (claimable 1000000 + id, else 2000000 + id).
/// </summary>
public class TaskData
{
    public TDStruct.task Task;
    public ETaskType Type;
    public int ShorId;
    public int Progress;
}
