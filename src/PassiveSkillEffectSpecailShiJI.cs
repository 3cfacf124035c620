/*
 * Hits every living enemy Army unit with passive spell damage. The damage is scaled by 1.5 when
 * the source holds at least 2 energy. When the source holds any energy, all buffs and good passive
 * effects are also stripped from each unit hit. Energy is read once before the loop, so every
 * target gets the same treatment.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 对所有敌方部队造成伤害
/// 如果能量不少于2 伤害加50%
/// 有能量时清除目标的增益
/// </summary>
public class PassiveSkillEffectSpecailShiJI : PassiveSkillEffectBase
{
    public PassiveSkillEffectSpecailShiJI()
    {
    }

    public override void Init(int teamIndex, PassiveSkillEffectParam effectParam, PassiveSkillConditionBase conditionBase,PassiveSkillMgr passiveSkillMgr)
    {
        base.Init(teamIndex, effectParam, conditionBase,passiveSkillMgr);
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
		UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        List<UnitBase> units = m_battleModule.GetUnitMgr().GetUnitList();
        int energyValue = 0;
        // Read once, so the multiplier and buff clearing are the same for every target in this
        // activation.
        energyValue = src.GetUnitBattleCalculateInfo().GetEnergy();

        for (int i = 0; i < units.Count; i++)
        {
            UnitBase target = units[i];
            int hurt = 0;
            bool isCritical = false;

            // Allies, dead units and non-Army units are skipped.
            if (target.SideId == src.SideId)
            {
                continue;
            }

            if (target.IsDeath())
            {
                continue;
            }
            if (target.m_unitType != UnitType.Army)
            {
                continue;
            }
            if (m_effectParam.m_numType1 == EffectNumType.Num)
            {
				// For a flat value, value1 goes into the fourth argument with the flag false;
				// value1 200 at 2 energy passes 300.
				float hurtMaybe = AtkCalculator.CalculatePassiveSkillSpellHurt(src, target, 0, m_effectParam.m_value1 * (energyValue >= 2 ? 1.5f : 1.0f), false);
                hurt = (int)hurtMaybe;
            }
            else if(m_effectParam.m_numType1 == EffectNumType.Percent)
            {
                // For a percentage, value1 goes into the third argument with the flag true
                // instead.
                float hurtMaybe = AtkCalculator.CalculatePassiveSkillSpellHurt(src, target, m_effectParam.m_value1 * (energyValue >= 2 ? 1.5f : 1.0f), 0, true);
                hurt = (int)hurtMaybe;
            }

			// When the number type is neither Num nor Percent, hurt stays 0 but the hit is still
			// applied and shown. isCritical is never set, so the hit is always non-critical.
			m_battleModule.GetAtkCalculator().SkillHurtAndShow(src.UnitId, target.UnitId, false, hurt, isCritical, false, m_effectParam.m_talentSkillName, true);

			if (energyValue >= 1)
			{
				// 999 serves as the limit, so any energy above 0 strips the target's buffs and
				// good passive effects.
				target.ClearBuffAndGoodPassiveEffect (999);
			}
        }
    }
}
