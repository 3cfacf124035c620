/*
 * Raises or lowers a unit's attack by m_effectParam.m_value1 while the effect is active. SetActive
 * refuses reductions on units immune to attack loss. Otherwise it registers the change as a
 * percent or a flat entry and keeps the returned id. SetDeactive removes that same entry only when
 * SetActive actually added one.
 */
using UnityEngine;

public class PassiveSkillEffectAddAtk : PassiveSkillEffectBase
{
	/// <summary>
	/// Handle returned by AddAtkBuffPercent or AddAtkBuffNum. The matching Remove call needs it, so
	/// it must keep its value until SetDeactive.
	/// </summary>
	private int m_propertyId;

	private bool m_isAdd;

	public PassiveSkillEffectAddAtk()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Only reductions are blocked: a value1 of -0.1 on an immune unit is rejected, while +0.1
		// applies whatever the immunity.
		if (this.m_effectParam.m_value1 < 0f && unitInAndOutBattle.GetUnitBattleCalculateInfo().GetImmuneAtkDown())
		{
			this.SetBaseDeactiveMultiByDirect();
			return;
		}
		// Set before the add so that SetDeactive knows there is an entry to remove. If numType1 is
		// neither Percent nor Num, nothing is added and SetDeactive removes nothing.
		this.m_isAdd = true;
		if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddAtkBuffPercent(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddAtkBuffNum(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
		}
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		if (this.m_isAdd)
		{
			UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
			if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
			{
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveAtkBuffPercent(this.m_propertyId);
			}
			else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
			{
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveAtkBuffNum(this.m_propertyId);
			}
		}
	}
}
