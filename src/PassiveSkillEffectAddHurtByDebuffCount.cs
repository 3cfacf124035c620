/*
 * Gives a unit hurt reduction that scales with how many harmful buffers and harmful passive
 * effects are tied to it, up to m_value2. SetActive counts them, multiplies m_value1 by the count,
 * and adds the product as both a common and a skill hurt-reduce entry, storing the ids these
 * return. SetDeactive removes those two entries by the stored ids, choosing flat or percent by
 * m_numType1.
 */
using System.Collections.Generic;

public class PassiveSkillEffectAddHurtByDebuffCount : PassiveSkillEffectBase
{
	/// <summary>
	/// Ids returned when the entries are added; SetDeactive passes them back to remove the same
	/// entries.
	/// </summary>
	private int m_propertyId1;

	private int m_propertyId2;

	public PassiveSkillEffectAddHurtByDebuffCount()
	{
	}

	protected override void SetActive(int unitId)
	{
		base.SetActive(unitId);
		UnitBase unitBase = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Running count across both loops, stopping at m_value2; e.g. m_value2 = 3 with two bad
		// buffers and two bad passive effects gives 3.
		int num = 0;
		List<BufferBase> bufferList = this.m_battleModule.GetBufferMgr().GetBufferList();
		for (int i = 0; i < bufferList.Count; i++)
		{
			BufferBase bufferBase = bufferList[i];
			if (bufferBase.DesTeamId == unitId && bufferBase.IsBadBuff())
			{
				num++;
				if (num >= this.m_effectParam.m_value2)
				{
					break;
				}
			}
		}
		// Harmful passive effects whose m_srcUnitIndex is this unit add to the same running count
		// as harmful buffers, up to the same m_value2.
		List<PassiveSkillEffectBase> passiveEffectList = this.m_battleModule.GetPassiveSkillMgr().GetPassiveEffectList();
		for (int j = 0; j < passiveEffectList.Count && num < this.m_effectParam.m_value2; j++)
		{
			PassiveSkillEffectBase passiveSkillEffectBase = passiveEffectList[j];
			if (passiveSkillEffectBase.m_srcUnitIndex == unitId && passiveSkillEffectBase.IsBadEffect())
			{
				num++;
				if (num >= this.m_effectParam.m_value2)
				{
					break;
				}
			}
		}
		// With no match, no entry is added.
		if (num == 0)
		{
			return;
		}
		if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			// Flat mode: with m_value1 = 5 and a count of 3, 15 is added to both common and skill
			// reductions.
			this.m_propertyId1 = unitBase.GetUnitBattleCalculateInfo().AddDefSideCommonHurtReduceNum(new UnitPropertyChange(this.m_srcUnitIndex, base.GetEffectType(), this.m_effectParam.m_value1 * num, this.m_effectParam.m_talentSkillName));
			this.m_propertyId2 = unitBase.GetUnitBattleCalculateInfo().AddDefSideSkillHurtReduceNum(new UnitPropertyChange(this.m_srcUnitIndex, base.GetEffectType(), this.m_effectParam.m_value1 * num, this.m_effectParam.m_talentSkillName));
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			this.m_propertyId1 = unitBase.GetUnitBattleCalculateInfo().AddDefSideCommonHurtReducePercent(new UnitPropertyChange(this.m_srcUnitIndex, base.GetEffectType(), this.m_effectParam.m_value1 * num, this.m_effectParam.m_talentSkillName));
			this.m_propertyId2 = unitBase.GetUnitBattleCalculateInfo().AddDefSideSkillHurtReducePercent(new UnitPropertyChange(this.m_srcUnitIndex, base.GetEffectType(), this.m_effectParam.m_value1 * num, this.m_effectParam.m_talentSkillName));
		}
	}

	protected override void SetDeactive(int unitId)
	{
		base.SetDeactive(unitId);
		UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		// Takes the same branch as SetActive so each id goes back to the list that issued it.
		if (this.m_effectParam.m_numType1 == EffectNumType.Num)
		{
			unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveDefSideCommonHurtReduceNum(this.m_propertyId1);
			unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveDefSideSkillHurtReduceNum(this.m_propertyId2);
		}
		else if (this.m_effectParam.m_numType1 == EffectNumType.Percent)
		{
			unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveDefSideCommonHurtReducePercent(this.m_propertyId1);
			unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveDefSideSkillHurtReducePercent(this.m_propertyId2);
		}
	}
}
