/// <summary>
/// 干扰/眩晕/击退类的效果
/// </summary>
public class PassiveSkillIgnoreDebuffProbability : PassiveSkillEffectBase
{
    public PassiveSkillIgnoreDebuffProbability()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // Adds value1 to the unit's chance of ignoring debuffs.
        unitBase.GetUnitBattleCalculateInfo().AddignoreDebuffProbabilityPercent(m_effectParam.m_value1);
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // Subtracts the same value1, so activation and deactivation cancel only if the parameter
        // is unchanged between them.
        unitBase.GetUnitBattleCalculateInfo().ReduceignoreDebuffProbabilityPercent(m_effectParam.m_value1);
    }
}
