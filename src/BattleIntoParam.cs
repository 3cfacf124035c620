using System.Collections.Generic;

/// <summary>
/// What a battle starts with: the attacking formation, and whether it is the first (level zero)
/// battle, whose intro camera always plays.
/// </summary>
public class BattleIntoParam
{
    public List<LeaderMatchInfo> m_leaderMatchList;
    public bool m_isZeroLevel;
    /// <summary>
    /// A line (from x, from z, to x, to z) units leave the map by in the battles that have one.
    /// </summary>
    public List<int> m_endLine;
}
