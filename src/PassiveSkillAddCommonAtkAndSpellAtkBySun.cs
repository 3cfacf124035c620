/// <summary>
/// The target gains value1 attack and value1 spell power for each sunlight the source holds when
/// the effect starts, while active.
/// </summary>
public class PassiveSkillAddCommonAtkAndSpellAtkBySun : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (!isAdd)
        {
            info.RemoveSpellBuffNumDeltaNew(m_propertyIds.Pop());
            info.RemoveAtkBuffNum(m_propertyIds.Pop());
            return;
        }
        int sun = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).GetUnitBattleCalculateInfo().getSunlightNum();
        float value = m_effectParam.m_value1 * sun;
        m_propertyIds.Push(info.AddAtkBuffNum(new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), value, m_effectParam.m_talentSkillName)));
        m_propertyIds.Push(info.AddSpellBuffNumDeltaNew(new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), value, m_effectParam.m_talentSkillName)));
    }
}
