/*
 * Adds one passive skill, picked at random by weight from the id,weight pairs in m_paramNew, and
 * looks it up in the talent_skill table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Tuner.Data;
using Tuner;

public class RandomAddPassiveSkillBuff: BufferBase
{
	class PassiveSkillWeight
	{
		public int m_passiveSkill=0;
		public int m_weight=0;
		
		//(min,max]
		public int m_min=0;
		public int m_max=0;
	}
	
	int m_totalWeight=0;
	int m_instacneId;
	List<PassiveSkillWeight> m_randomPassiveSkillList=new List<PassiveSkillWeight>();
	
	public RandomAddPassiveSkillBuff()
	{
	}
	
	public override void Init(int srcTeamId,int desTeamId, BufferParam bufferParam)
	{
		base.Init(srcTeamId,desTeamId,bufferParam);
		
		List<int> wieghtList=GUtil.ConvertStrToIntList(m_bufferParam.m_paramNew);
		// An odd count logs and returns before any list is built, so nothing is added.
		if(wieghtList.Count%2!=0)
		{
			Debug.LogError("RandomAddPassiveSkillBuff param 不匹配");
			return;
		}
		
		int half=wieghtList.Count/2;
		for(int i=0;i<half;i++)
		{
			PassiveSkillWeight info=new PassiveSkillWeight();
			info.m_passiveSkill=wieghtList[i*2+0];
			info.m_weight=wieghtList[i*2+1];
			// These are cumulative bounds; for example, "10,30,20,70" gives skill 10 the range
			// (0,30], skill 20 the range (30,100], and a total of 100.
			info.m_min=m_totalWeight;
			m_totalWeight+=info.m_weight;
			info.m_max=m_totalWeight;
			m_randomPassiveSkillList.Add(info);
		}
		
		RandomTalentSkill();
	}
	
	private void RandomTalentSkill()
	{
		// Range excludes its max, so r runs from 1 to the total. r 30 picks skill 10 and r 31
		// picks skill 20, and a zero weight is never picked.
		int r=UnityEngine.Random.Range(0,m_totalWeight)+1;
		foreach(PassiveSkillWeight passiveWeight in m_randomPassiveSkillList)
		{
			if(r>passiveWeight.m_min && r<=passiveWeight.m_max)
			{
				TDTableReader reader=TDRoot.getTable("talent_skill");
				TDStruct.talent_skill talentData = reader.GetStruct<TDStruct.talent_skill>(passiveWeight.m_passiveSkill);
				m_instacneId=m_battleModule.GetPassiveSkillMgr().AddPassiveSkill(m_desTeamId,talentData);
				break;
			}
		}
	}
	
	public override void Uninit()
	{
		base.Uninit();
	}
}
