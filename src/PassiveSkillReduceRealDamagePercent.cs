/// <summary>
/// Adds value1 to the unit's real-damage reduction on activation and subtracts it on deactivation.
/// The HP-percentage damage effects multiply their damage by one minus this total.
/// </summary>
public class PassiveSkillReduceRealDamagePercent : PassiveSkillEffectBase
{
    public PassiveSkillReduceRealDamagePercent()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitBase.GetUnitBattleCalculateInfo().AddReduceRealDamagePercent(m_effectParam.m_value1);
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitBase.GetUnitBattleCalculateInfo().ReduceReduceRealDamagePercent(m_effectParam.m_value1);
    }
}
