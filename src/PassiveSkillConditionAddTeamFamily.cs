/*
 * Applies a passive effect whenever a unit of a chosen leader family joins a team. Init subscribes
 * AddTeam to the UnitAddTeam event. AddTeam checks the joining unit's family against m_param1 and
 * pushes the effect onto every resolved target. UnInit schedules the listener's removal.
 */
using System.Collections.Generic;
using UnityEngine;

//加入到队伍
public class PassiveSkillConditionAddTeamFamily : PassiveSkillConditionBeAtkBase
{
	private int m_count;
	
	public PassiveSkillConditionAddTeamFamily()
	{
	}

	public override void Init(PassiveSkillMgr passiveSkillMgr,
	                          int teamIndex,
	                          PassiveSkillConditionParam conditionParam)
	{
		base.Init(passiveSkillMgr, teamIndex, conditionParam);
		//Param1 队伍类别
		SingletonMgr.GetEventMgr().addEventCallBack((int)GameEvent.UnitAddTeam, AddTeam);
	}

	protected void AddTeam(int id, object value)
	{
		int unitId = (int)value;
		
		UnitBase unit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
		
		// m_param1 holds the LeaderFamily value as an int, so a joining unit of any other family
		// leaves the condition untouched.
		if ((int) unit.m_leaderFamily != this.m_conditionParam.m_param1)
		{
			return;
		}

		for (int i = 0; i < this.m_conditionParam.m_conditionTargetList.Count; i++)
		{
			PassiveConditionTarget conditionTarget = this.m_conditionParam.m_conditionTargetList[i];
			
			List<int> unitlist = GetTargetList(conditionTarget, m_selfUnitIndex,0);
			
			for (int j = 0; j < unitlist.Count; j++)
			{
				//传递当前单位ID和目标类型
				this.SetEffectMulti(true, unitlist[j], conditionTarget,true);
			} 
		}
	}

	public override void UnInit()
	{
		base.UnInit();
		SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)GameEvent.UnitAddTeam,AddTeam);
	}
}
