/// <summary>
/// Summons a clone of the target (a unit that has just died), with its stats and level, where it
/// fell.
/// </summary>
public class PassiveSkillEffectSummonCloneWithDead : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(GetCloneId(unitId));
        AstarTeam clone = m_battleModule.GetUnitMgr().AddSummonTeam(unit.LogicPos, unit.m_battleUnitInfo, unit.SideId, false);
        clone.Level = unit.Level;
        clone.LeaderName = unit.LeaderName;
    }

    protected virtual int GetCloneId(int unitId)
    {
        return unitId;
    }
}
