using UnityEngine;

/// <summary>
/// The battle's debug log switch; CommonUseConfig turns it off for a device start.
/// </summary>
public static class BattleLogMgr
{
    public static bool m_battleDebugLog = false;

    /// <summary>
    /// The battle's log: hits, buffs, deaths and the result, written whatever the debug switch says.
    /// </summary>
    public static void Log(string text)
    {
        Debug.Log("[battle] " + text);
    }
}
