/*
 * Strips up to value1 buffs and good passive effects from the target, then boosts the source's
 * attack and spell attack by value2 for each one removed. Both bonuses are registered with ids
 * that SetDeactive uses to remove exactly them.
 */
using UnityEngine;
/// <summary>
/// 清除buff伤害增加
/// </summary>
public class PassiveSkillClearBuffAddDamage : PassiveSkillEffectBase
{
    /// <summary>
    /// Handles returned by the add calls; SetDeactive needs them to remove these two bonuses and no
    /// others.
    /// </summary>
    private int atkID;
    private int spellAtkID;


    public PassiveSkillClearBuffAddDamage()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase des = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desUnitIndex);

        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);

        // value1 is truncated to int as the removal limit; the returned count of removed entries
        // drives the bonus size.
        int buffCount = des.ClearBuffAndGoodPassiveEffect((int)m_effectParam.m_value1);
        // The bonus is buffCount * value2; for example, 3 removed with value2 0.05 gives 0.15,
        // applied to both attack and spell attack. If nothing was removed, the bonus is 0 but it
        // is still registered.
        atkID =  src.GetUnitBattleCalculateInfo().AddAtkBuffPercent(new UnitPropertyChange(m_srcUnitIndex, BufferType.AtkUpDuringPercent, buffCount * m_effectParam.m_value2, m_effectParam.m_talentSkillName));
        spellAtkID =  src.GetUnitBattleCalculateInfo().AddSpellBuffPercentDeltaNew(new UnitPropertyChange(m_srcUnitIndex, BufferType.SpellUpDuringPercent, buffCount * m_effectParam.m_value2, m_effectParam.m_talentSkillName));
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        src.GetUnitBattleCalculateInfo().RemoveAtkBuffPercent(atkID);
        src.GetUnitBattleCalculateInfo().RemoveSpellBuffPercentDeltaNew(spellAtkID);
    }
}
