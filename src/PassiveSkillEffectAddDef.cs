/*
 * Raises or lowers a unit's defence by m_value1 as a percent or flat entry, following the same
 * add-then-remove-by-id pattern as the attack buff. SetActive blocks reductions on units immune to
 * defence loss. SetDeactive removes the stored entry only if one was added.
 */
using UnityEngine;

public class PassiveSkillEffectAddDef : PassiveSkillEffectBase
{
	/// <summary>
	/// Id of the defence entry, needed by RemoveDefPercent or RemoveDefNum. It must match numType1,
	/// because the remove call is chosen by that same field.
	/// </summary>
	private int m_propertyId;

	private bool m_isAdd;

	public PassiveSkillEffectAddDef()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Only negative values are checked against immunity. An immune unit gets
		// SetBaseDeactiveMultiByDirect called and no entry is added.
		if (this.m_effectParam.m_value1 < 0f && unitInAndOutBattle.GetUnitBattleCalculateInfo().GetImmuneDefDown())
		{
			this.SetBaseDeactiveMultiByDirect();
			return;
		}
		// Marks that an entry exists before adding. A numType1 outside Percent and Num adds
		// nothing, and SetDeactive then has nothing to remove.
		this.m_isAdd = true;
		if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddDefPercent(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddDefNum(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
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
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveDefPercent(this.m_propertyId);
			}
			else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
			{
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveDefNum(this.m_propertyId);
			}
		}
	}
}
