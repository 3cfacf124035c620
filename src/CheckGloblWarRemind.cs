/// <summary>
/// Badges of the global war's entries.
/// </summary>
public static class CheckGloblWarRemind
{
    /// <summary>
    /// The level-leader rewards come with the global war screen; the client holds nothing to claim
    /// here.
    /// </summary>
    public static bool CheckLevelLeaderRemind()
    {
        return false;
    }

    /// <summary>
    /// A world event in state 0 has not been looked at yet, as the city's mail badge reads the
    /// country-war reports.
    /// </summary>
    public static bool CheckSysEventRemind()
    {
        return SingletonMgr.GetDataPool().m_SysEvent != null && SingletonMgr.GetDataPool().m_SysEvent.Exists(e => e.State == 0);
    }

    /// <summary>
    /// The first-entry reward is waiting until it is taken.
    /// </summary>
    public static bool CheckEnterRewarRemind()
    {
        return !SingletonMgr.GetDataPool().PlayerInfo.m_IsTakeFirstEnterCountryWarReward;
    }
}
