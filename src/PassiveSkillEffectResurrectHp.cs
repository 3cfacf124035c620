/// <summary>
/// Brings the dead target back with value1 of its maximum hp, unless it cannot be brought back.
/// </summary>
public class PassiveSkillEffectResurrectHp : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        ResurrectTargets(unitId);
    }

    protected virtual void ResurrectTargets(int unitId)
    {
        Resurrect(m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId), m_effectParam.m_value1);
    }

    protected void Resurrect(UnitBase unit, float hpPercent)
    {
        if (!unit.IsDeath() || !unit.GetUnitBattleCalculateInfo().GetCanBeResurrect())
        {
            return;
        }
        unit._ChangeState(UnitStateType.Idle);
        int hp = (int)(unit.GetUnitBattleCalculateInfo().TotalHp * hpPercent);
        m_battleModule.GetAtkCalculator().SkillRescursionAndShow(m_srcUnitIndex, unit.UnitId, hp, false, m_effectParam.m_talentSkillName);
    }
}
