/*
 * Fires a passive effect the first time the number of living teams on other sides drops to
 * m_param1 or fewer. Each OnUpdate recounts the team list fetched in Init, skipping big homes and
 * dead or summoned teams. When the threshold is met, it applies the effect to every configured
 * target kind.
 */
using System.Collections.Generic;
using UnityEngine;

//敌方存活team条数
//功能实现为:当当前条件manger启动后，查找当前team条数，并统计team还剩多少条时才触发
public class PassiveSkillConditionEnemyAliveTeamCount : PassiveSkillConditionBase
{
	bool once = true;
	int lastHaveMan;
	List<AstarTeam> TeamList;
	UnitBase selfUnit;
	
	public PassiveSkillConditionEnemyAliveTeamCount()
    {
    }

	public override void Init(PassiveSkillMgr passiveSkillMgr,
	                          int teamIndex,
	                          PassiveSkillConditionParam conditionParam)
	{
		base.Init(passiveSkillMgr, teamIndex, conditionParam);

        selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(teamIndex);
		lastHaveMan 		= this.m_conditionParam.m_param1;
		TeamList 		  = this.m_battleModule.GetUnitMgr().GetTeamList();
    }
	
	public override void OnUpdate(float delta)
	{
		base.OnUpdate(delta);		//CD增减
		
        int totalteamcount = 0;

        for (int i = 0, count = TeamList.Count; i < count; i++)
        {
			AstarTeam team = TeamList[i];
			
            if (team.IsBigHome() || team.IsDeath() || team.IsSummoned() || team.SideId == selfUnit.SideId)
            {
                continue;
            }
            totalteamcount++;
        }

        // With no counted teams nothing fires, so removing the last opposing team never meets a
        // threshold of 0.
        if (totalteamcount <= 0)
        {
            return;
        }

        // With m_param1 at 2, three counted teams do nothing; once one dies, the count of 2 passes
        // and the effect is applied.
        if (once)
        {
            //当条件满足时
			if (totalteamcount <= this.m_conditionParam.m_param1)
            {
                //激活
                for (int i = 0; i < this.m_conditionParam.m_conditionTargetList.Count; i++)
                {
					PassiveConditionTarget teamType = this.m_conditionParam.m_conditionTargetList[i];
					
					List<int> unitlist = GetTargetList(teamType, m_selfUnitIndex,0);
					
					for (int j = 0; j < unitlist.Count; j++)
					{
						//传递当前单位ID和目标类型
						this.SetEffectMulti(true, unitlist[j], teamType);
					}
					// The latch is cleared inside the target-kind loop, so an empty target-kind
					// list leaves it set and the check repeats next frame.
					once = false;
                }
            }
        }
    }
}
