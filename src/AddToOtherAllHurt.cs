/*
 * Gives the destination unit the same bonus on two hurt-add properties, common and spell. The
 * bonus is a flat number or a percent, depending on the first parameter. Init records both
 * property ids, and Uninit removes them through the matching Num or Percent remover.
 */
using System;

public class AddToOtherAllHurt: BufferBase
{
	int m_propertyId1;
	int m_propertyId2;
	
	EffectNumType m_valueType;
	float m_value;
	public AddToOtherAllHurt()
	{
	}
	
	public override void Init(int srcTeamId,int desTeamId,BufferParam bufferParam)
	{
		base.Init(srcTeamId,desTeamId,bufferParam);
		// m_paramNew is "type,value", where type is the integer value of EffectNumType. Fields
		// past the second are ignored, and a failed parse leaves 0.
		string[] param=bufferParam.m_paramNew.Split(new char[]{','});
		for(int i=0;i<param.Length;i++)
		{
			if(i==0)
			{
				int type=0;
				int.TryParse(param[i],out type);
				m_valueType=(EffectNumType)type;
			}
			if(i==1)
			{
				float.TryParse(param[i],out m_value);
			}
		}

        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		// A type that is neither Num nor Percent adds nothing, and Uninit then removes nothing.
		if(m_valueType==EffectNumType.Num)
		{
            m_propertyId1 = unit.GetUnitBattleCalculateInfo().AddAtkSideCommonHurtAddNum(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_value, m_bufferParam.m_skillName));
            m_propertyId2 = unit.GetUnitBattleCalculateInfo().AddAtkSideSpellHurtAddNum(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_value, m_bufferParam.m_skillName));
		}
		else if(m_valueType==EffectNumType.Percent)
		{
			
            m_propertyId1 = unit.GetUnitBattleCalculateInfo().AddAtkSideCommonHurtAddPercent(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_value, m_bufferParam.m_skillName));
            m_propertyId2 = unit.GetUnitBattleCalculateInfo().AddAtkSideSpellHurtAddPercent(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_value, m_bufferParam.m_skillName));
		}
	}
	
	public override void Uninit()
	{
		base.Uninit();
		UnitBase unit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		// Uninit branches on the same m_valueType, so each id goes back to the list it was added
		// to.
		if(m_valueType==EffectNumType.Num)
		{
			unit.GetUnitBattleCalculateInfo().RemoveAtkSideCommonHurtAddNum(m_propertyId1);
			unit.GetUnitBattleCalculateInfo().RemoveAtkSideSpellHurtAddNum(m_propertyId2);
		}
		else if(m_valueType==EffectNumType.Percent)
		{
			unit.GetUnitBattleCalculateInfo().RemoveAtkSideCommonHurtAddPercent(m_propertyId1);
			unit.GetUnitBattleCalculateInfo().RemoveAtkSideSpellHurtAddPercent(m_propertyId2);
		}
	}
}
