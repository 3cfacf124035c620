/// <summary>
/// Takes up to value1 debuffs off the target and heals it by value2 for each one taken.
/// </summary>
public class PassiveSkillEffectClearDebuffAndCure : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        int count = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).ClearDebuffAndBadPassiveEffect((int)m_effectParam.m_value1);
        if (count > 0)
        {
            m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, unitId, (int)(m_effectParam.m_value2 * count), false, m_effectParam.m_talentSkillName);
        }
    }
}
