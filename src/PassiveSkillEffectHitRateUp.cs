using UnityEngine;

/// <summary>
/// Adds m_value1 to a unit's hit-rate percent on activation and subtracts the same amount on
/// deactivation.
/// </summary>
public class PassiveSkillEffectHitRateUp : PassiveSkillEffectBase
{
	public PassiveSkillEffectHitRateUp()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Stacking is additive: effects of 0.05 and 0.1 give 0.15 until each one is removed.
		unitInAndOutBattle.GetUnitBattleCalculateInfo().HitRatePercent += this.m_effectParam.m_value1;
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		unitInAndOutBattle.GetUnitBattleCalculateInfo().HitRatePercent -= this.m_effectParam.m_value1;
	}
}
