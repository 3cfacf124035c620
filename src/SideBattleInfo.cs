using System.Collections.Generic;

/// <summary>
/// One side of a battle: its units and the level of its buddy building.
/// </summary>
public class SideBattleInfo
{
    public int m_budyBuildLevel;
    public List<BattleUnitInfo> m_teamList = new List<BattleUnitInfo>();
}
