/*
 * Raises a unit's maximum Hp by a percent or flat buff and lifts its current Hp by the same
 * amount, so the unit is not left below its previous share of health. Deactivation removes the
 * buff but does not change current Hp here.
 */
using UnityEngine;

public class PassiveSkillEffectAddHp : PassiveSkillEffectBase
{
	public PassiveSkillEffectAddHp()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Maximum Hp is captured before the buff so that the gain can be measured afterwards.
		int totalHp = unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHp;
		if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHpBuffPercent += this.m_effectParam.m_value1;
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			// value1 is truncated to int: 150.7 adds 150, and SetDeactive truncates the same way,
			// so the add and the remove cancel out.
			unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHpBuffNum += (int)this.m_effectParam.m_value1;
		}
		// Example: if TotalHp goes from 1000 to 1100 and Hp is 600, num is 100 and Hp is set to
		// 700.
		int num = unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHp - totalHp;
		unitInAndOutBattle.GetUnitBattleCalculateInfo().SetHp(this.m_srcUnitIndex, unitInAndOutBattle.GetUnitBattleCalculateInfo().Hp + num, new HpChangeReson(EHpChangeReason.InitAddHp), this.m_effectParam.m_talentSkillName);
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHpBuffPercent -= this.m_effectParam.m_value1;
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			unitInAndOutBattle.GetUnitBattleCalculateInfo().TotalHpBuffNum -= (int)this.m_effectParam.m_value1;
		}
	}
}
