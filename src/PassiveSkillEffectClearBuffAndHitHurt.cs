/// <summary>
/// After the hit, takes up to value1 good buffs and effects off the target, as
/// PassiveSkillEffectClearBuff does, then hits it again with the source's common attack scaled by
/// value2 for each one taken.
/// </summary>
public class PassiveSkillEffectClearBuffAndHitHurt : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        int count = des.ClearBuffAndGoodPassiveEffect((int)m_effectParam.m_value1);
        if (count <= 0)
        {
            return;
        }
        int hurt = (int)(m_battleModule.GetAtkCalculator().CalculatePassiveSkillCommonAttack(src, des) * m_effectParam.m_value2 * count);
        m_battleModule.GetAtkCalculator().PassiveAttackAndShow(m_srcUnitIndex, unitId, false, hurt, false, false, m_effectParam.m_talentSkillName);
    }
}
