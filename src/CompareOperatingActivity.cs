using System.Collections.Generic;

/// <summary>
/// Orders the event tabs by event id.
/// </summary>
public class CompareOperatingActivity : IComparer<Msg.ActivityClassification>
{
    public int Compare(Msg.ActivityClassification a, Msg.ActivityClassification b)
    {
        return a.Id.CompareTo(b.Id);
    }
}
