/*
 * Shifts a unit's attack-speed percent by m_value1 on activation and subtracts the same amount on
 * deactivation, unless the unit is immune to slowing.
 */
using UnityEngine;

public class PassiveSkillEffectAddAtkSpeed : PassiveSkillEffectBase
{
	private bool m_isAdd;

	public PassiveSkillEffectAddAtkSpeed()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// An immune unit returns early with m_isAdd left false, so SetDeactive does not subtract
		// anything.
		if (this.m_effectParam.m_value1 < 0f && unitInAndOutBattle.GetUnitBattleCalculateInfo().GetImmuneAtkSpeedDown())
		{
			return;
		}
		this.m_isAdd = true;
		// Changes stack additively: effects of 0.1 and -0.05 leave a net 0.05 until each one
		// subtracts its own value1.
		unitInAndOutBattle.GetUnitBattleCalculateInfo().AtkSpeedBuffPercent += this.m_effectParam.m_value1;
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		if (this.m_isAdd)
		{
			UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
			unitInAndOutBattle.GetUnitBattleCalculateInfo().AtkSpeedBuffPercent -= this.m_effectParam.m_value1;
		}
	}
}
