/// <summary>
/// A laid mine heals the target, as a healing skill of power value1 from the source would.
/// </summary>
public class PassiveSkillEffectLayEggsMineCure : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        bool isCritical = false;
        int cure = (int)m_battleModule.GetAtkCalculator().CalculateSkillCureMaybeChangeData(src, des, m_effectParam.m_value1, ref isCritical);
        m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, unitId, cure, isCritical, m_effectParam.m_talentSkillName);
    }
}
