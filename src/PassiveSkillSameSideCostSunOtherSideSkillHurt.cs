using UnityEngine;

/// <summary>
/// The source spends value1 of its sunlight (all it has if less) so that the target, an enemy,
/// deals value2 less skill damage (a percent) while active.
/// </summary>
public class PassiveSkillSameSideCostSunOtherSideSkillHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (!isAdd)
        {
            info.RemoveAtkSideSpellHurtAddPercent(m_propertyIds.Pop());
            return;
        }
        UnitBattleCalculateInfo srcInfo = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).GetUnitBattleCalculateInfo();
        srcInfo.setSunlightNum(Mathf.Max(0, srcInfo.getSunlightNum() - (int)m_effectParam.m_value1));
        m_propertyIds.Push(info.AddAtkSideSpellHurtAddPercent(new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), -m_effectParam.m_value2, m_effectParam.m_talentSkillName)));
    }
}
