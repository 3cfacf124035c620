/*
 * Adds a percent critical-hit bonus of m_value1 to a unit while active and removes that entry by
 * id when deactivated.
 */
using UnityEngine;

public class PassiveSkillEffectCriticalHitBaseUp : PassiveSkillEffectBase
{
	private int m_propertyId;

	public PassiveSkillEffectCriticalHitBaseUp()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// No immunity or numType1 check here: value1 is always registered as a percent entry,
		// whatever its sign.
		this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddCritialAddValuePercent(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveCritialAddValuePercent(this.m_propertyId);
	}
}
