/// <summary>
/// Heals the target once by value1: a share of its maximum hp (Percent) or a flat amount (Num).
/// </summary>
public class PassiveSkillEffectReocoveryHpOnce : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBattleCalculateInfo info = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo();
        float cure = m_effectParam.m_numType1 == EffectNumType.Percent ? info.TotalHp * m_effectParam.m_value1 : m_effectParam.m_value1;
        m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, unitId, (int)cure, false, m_effectParam.m_talentSkillName);
    }
}
