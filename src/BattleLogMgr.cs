/// <summary>
/// The battle's debug log switch; CommonUseConfig turns it off for a device start.
/// </summary>
public static class BattleLogMgr
{
    public static bool m_battleDebugLog = false;
}
