/// <summary>
/// The target loses value1 of its maximum hp (Percent) or a flat value1 (Num) at once.
/// </summary>
public class PassiveSkillEffectTotalHpReduce : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBattleCalculateInfo info = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo();
        float hurt = m_effectParam.m_numType1 == EffectNumType.Percent ? info.TotalHp * m_effectParam.m_value1 : m_effectParam.m_value1;
        m_battleModule.GetAtkCalculator().PassiveAttackAndShow(m_srcUnitIndex, unitId, false, (int)LimitHurt(info, hurt), false, false, m_effectParam.m_talentSkillName);
    }

    protected virtual float LimitHurt(UnitBattleCalculateInfo info, float hurt)
    {
        return hurt;
    }
}
