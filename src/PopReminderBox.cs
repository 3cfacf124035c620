/// <summary>
/// The answer of a one-button reminder (PopMgr.PopReminderUnderUIRoot).
/// </summary>
public static class PopReminderBox
{
    public delegate void CallYes();
}
