/*
 * Raises or lowers a unit's spell defence as a percent or flat entry and keeps its id for removal
 * on deactivation. Negative values are skipped for units immune to spell-defence loss.
 */
using UnityEngine;

public class PassiveSkillEffectAddSpellDef : PassiveSkillEffectBase
{
	/// <summary>
	/// Id from AddSpellDefPercent or AddSpellDefNum, passed back to the matching remove call chosen
	/// by numType1.
	/// </summary>
	private int m_propertyId;

	private bool m_isAdd;

	public PassiveSkillEffectAddSpellDef()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// An immune unit simply returns, leaving m_isAdd false, so SetDeactive removes nothing.
		if (this.m_effectParam.m_value1 < 0f && unitInAndOutBattle.GetUnitBattleCalculateInfo().GetImmuneSpellDefDown())
		{
			return;
		}
		this.m_isAdd = true;
		// Percent and Num each feed their own entry list. Any other numType1 sets m_isAdd but adds
		// nothing, so the remove branches also do nothing.
		if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddSpellDefPercent(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddSpellDefNum(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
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
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveSpellDefPercent(this.m_propertyId);
			}
			else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
			{
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveSpellDefNum(this.m_propertyId);
			}
		}
	}
}
