using UnityEngine;

/// <summary>
/// Adds m_value1 to a unit's dodge-rate percent on activation and subtracts the same amount on
/// deactivation.
/// </summary>
public class PassiveSkillEffectDodgeRateAdd : PassiveSkillEffectBase
{
	public PassiveSkillEffectDodgeRateAdd()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Stacking is additive, so each effect must remove exactly its own value1.
		unitInAndOutBattle.GetUnitBattleCalculateInfo().DodgeRatePercent += this.m_effectParam.m_value1;
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		unitInAndOutBattle.GetUnitBattleCalculateInfo().DodgeRatePercent -= this.m_effectParam.m_value1;
	}
}
