/// <summary>
/// Weak-guide steps registered by id (WeakBootUIManager). ResLvl162002 points at the first hero of
/// the hero list, the step EWeakBootStep.enLeaderBtn1st.
/// </summary>
public static class UIGuideEvent
{
    public const int ResLvl162002 = (int)EWeakBootStep.enLeaderBtn1st;
}
