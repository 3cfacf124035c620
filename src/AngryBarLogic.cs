using System.Collections.Generic;

/// <summary>
/// Each side's rage bar, and the share by which each side's rage gains are cut.
/// </summary>
public class AngryBarLogic
{
    private Dictionary<SideIdType, float> m_sideAngry = new Dictionary<SideIdType, float>();
    private Dictionary<SideIdType, float> m_addAngryReducePercent = new Dictionary<SideIdType, float>();

    public float getSideAngry(SideIdType sideId)
    {
        float angry;
        m_sideAngry.TryGetValue(sideId, out angry);
        return angry;
    }

    /// <summary>
    /// Rage never drops below 0.
    /// </summary>
    public void AddAngry(SideIdType sideId, float value, int unitId, string reason)
    {
        float angry = System.Math.Max(0, getSideAngry(sideId) + value);
        m_sideAngry[sideId] = angry;
        BattleLogMgr.Log(sideId + " rage " + angry + " (" + value + " by " + unitId + " " + reason + ")");
    }

    public float GetAddAngryReducePercent(SideIdType sideId)
    {
        float percent;
        m_addAngryReducePercent.TryGetValue(sideId, out percent);
        return percent;
    }
}
