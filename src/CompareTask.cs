using System.Collections.Generic;

/// <summary>
/// Orders mission rows by ShorId, so claimable missions come first, each group by mission id.
/// </summary>
public class CompareTask : IComparer<TaskData>
{
    public int Compare(TaskData a, TaskData b)
    {
        return a.ShorId.CompareTo(b.ShorId);
    }
}
