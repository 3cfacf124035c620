/// <summary>
/// Weak-guide events named after their guide resource rather than an EWeakBootStep step; the
/// number in the name is the event id, so it never meets a step's small number.
/// </summary>
public static class UIGuideEvent
{
    public const int ResLvl162002 = 162002;
}
