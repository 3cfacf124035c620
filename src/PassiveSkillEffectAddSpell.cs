/*
 * Raises or lowers a unit's spell attack through the DeltaNew percent or flat entries and keeps
 * the returned id for later removal. When battle debug logging is on, it records the source and
 * target units and the value. Reductions on units immune to spell-attack loss are refused and
 * logged.
 */
using UnityEngine;

public class PassiveSkillEffectAddSpell : PassiveSkillEffectBase
{
	private int m_propertyId;

	private bool m_isAdd;

	public PassiveSkillEffectAddSpell()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// The source unit is looked up only to supply its id and leader name to the debug log
		// below.
		UnitBase unitInAndOutBattle2 = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_srcUnitIndex);
		if (BattleLogMgr.m_battleDebugLog)
		{
			BattleLogMgr.Log(string.Concat(new object[]
			{
				"PassiveSkillEffectAddSpell ",
				unitInAndOutBattle2.UnitId,
				" ",
				unitInAndOutBattle2.LeaderName,
				" ====> ",
				unitInAndOutBattle.UnitId,
				" ",
				unitInAndOutBattle.LeaderName,
				" ",
				this.m_effectParam.m_value1
			}));
		}
		// Only negative values meet the immunity check. An immune unit logs the refusal, gets
		// SetBaseDeactiveMultiByDirect called and has no entry added.
		if (this.m_effectParam.m_value1 < 0f && unitInAndOutBattle.GetUnitBattleCalculateInfo().GetImmuneSpellAtkDown())
		{
			if (BattleLogMgr.m_battleDebugLog)
			{
				BattleLogMgr.Log("免疫法攻降低");
			}
			this.SetBaseDeactiveMultiByDirect();
			return;
		}
		// Set before adding so that SetDeactive removes only what SetActive registered. A numType1
		// outside Percent and Num registers nothing.
		this.m_isAdd = true;
		if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			// Uses the DeltaNew entry lists; the remove calls below must use the matching DeltaNew
			// methods with this id.
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddSpellBuffPercentDeltaNew(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			this.m_propertyId = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddSpellBuffNumDeltaNew(new UnitPropertyChange(this.m_srcUnitIndex, this.GetEffectType(), this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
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
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveSpellBuffPercentDeltaNew(this.m_propertyId);
			}
			else if (this.m_effectParam.m_numType1 == EffectNumType.Num)
			{
				unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveSpellBuffNumDeltaNew(this.m_propertyId);
			}
		}
	}
}
