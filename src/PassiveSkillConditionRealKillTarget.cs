/*
 * Queues kills of own-side, non-summoned Army units of the enZhiTian family from UnitKillTarget
 * events. OnUpdate then works through the queue one unit at a time, more than 0.1 seconds apart.
 * For each unit that is still dead, it rolls the condition probability and applies the effect to
 * every configured target kind.
 */
using System.Collections.Generic;
using UnityEngine;

//己方天师队伍单位被击杀后触发效果
public class PassiveSkillConditionRealKillTarget : PassiveSkillConditionBase
{
	private float m_delaytime;
	KillTargetEvt evt;
	bool isCheck;
	UnitBase srcunit;
	/// <summary>
	/// First-in, first-out queue of recorded kills; isCheck stays true while it holds entries.
	/// </summary>
	List<UnitBase>deathList = new List<UnitBase>();
	public PassiveSkillConditionRealKillTarget()
	{
	}

	public override void Init(PassiveSkillMgr passiveSkillMgr,
	                          int teamIndex,
	                          PassiveSkillConditionParam conditionParam)
	{
		base.Init(passiveSkillMgr, teamIndex, conditionParam);
		srcunit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(teamIndex);	
		SingletonMgr.GetEventMgr().addEventCallBack((int)GameEvent.UnitKillTarget, OnTrigger);
	}

	public override void UnInit()
	{
		base.UnInit();
		SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)GameEvent.UnitKillTarget,OnTrigger);
	}

	/// <summary>
	/// UnitKillTarget事件接收 只记录己方天师队伍中被击杀的单位
	/// </summary>
	protected void OnTrigger(int id, object value)
	{
		evt = value as KillTargetEvt;
		UnitBase tatget = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(evt.m_desTeamIndex);
		if( tatget.m_unitType == UnitType.Army && !tatget.IsSummoned()&& tatget.SideId == srcunit.SideId && tatget.m_leaderFamily == LeaderFamily.enZhiTian)
		{	
			isCheck = true;
			deathList.Add(tatget);
		}

	}

	public override void OnUpdate(float delta)
	{
		if( isCheck)
		{
			// The delay is added after this test, so with a delta of 0.04 the sums seen are 0,
			// 0.04, 0.08 and 0.12, and the fourth frame runs Check.
			if ( m_delaytime > 0.1f  )
			{

				m_delaytime = 0.0f;
				Check();			
			}
			m_delaytime+= delta;		
		}
	}

	private void Check()
	{
		if(evt == null || !isCheck || deathList.Count ==0	)
		{
			return;
		}
		// Each Check handles only the front unit, and a unit that is no longer dead by then is
		// dropped without a probability roll.
		UnitBase death = deathList[0];
		deathList.RemoveAt(0);
		if( deathList.Count ==0)
		{
			isCheck = false;
		}
		//检查被击杀单位是否死亡
		if( !death.IsDeath())
			return;

		if (this.CheckAndSetProbability())
		{
			for (int i = 0; i < this.m_conditionParam.m_conditionTargetList.Count; i++)
			{
				PassiveConditionTarget conditionTarget = this.m_conditionParam.m_conditionTargetList[i];
				
				List<int> unitlist = GetTargetList(conditionTarget,m_selfUnitIndex,0);
				
				for (int j = 0; j < unitlist.Count; j++)
				{
					//传递当前单位ID和目标类型
					this.SetEffectMulti(true, unitlist[j], conditionTarget,true);
				}          
			}
		}

    }
}
