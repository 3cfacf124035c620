/// <summary>
/// One spell hit from the source on the target, with value1 as the skill's power.
/// </summary>
public class PassiveSkillEffectMakeSpellHurt : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        Hit(unitId);
    }

    protected virtual void Hit(int unitId)
    {
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        bool isCritical = false;
        bool isResist = false;
        int hurt = (int)m_battleModule.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(src, des, m_effectParam.m_value1, ref isCritical, ref isResist);
        m_battleModule.GetAtkCalculator().SkillHurtAndShow(m_srcUnitIndex, unitId, false, hurt, isCritical, isResist, m_effectParam.m_talentSkillName, true);
    }
}
