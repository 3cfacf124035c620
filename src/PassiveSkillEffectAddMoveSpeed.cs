/*
 * Shifts a unit's move-speed percent by m_value1 while active and reverses it on deactivation. A
 * slow is skipped for units immune to move-speed reduction.
 */
using UnityEngine;

public class PassiveSkillEffectAddMoveSpeed : PassiveSkillEffectBase
{
	private bool m_isAdd;

	public PassiveSkillEffectAddMoveSpeed()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// An immune unit returns with m_isAdd false, so the later subtraction is skipped.
		if (this.m_effectParam.m_value1 < 0f && unitInAndOutBattle.GetUnitBattleCalculateInfo().GetImmuneMoveSpeedDown())
		{
			return;
		}
		this.m_isAdd = true;
		unitInAndOutBattle.GetUnitBattleCalculateInfo().MoveSpeedBuffPercent += this.m_effectParam.m_value1;
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Subtracts exactly what was added, keeping MoveSpeedBuffPercent balanced across several
		// stacked effects.
		if (this.m_isAdd)
		{
			unitInAndOutBattle.GetUnitBattleCalculateInfo().MoveSpeedBuffPercent -= this.m_effectParam.m_value1;
		}
	}
}
