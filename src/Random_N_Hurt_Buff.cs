/*
 * Plays a paused-time sequence of up to m_maxN shots from the destination unit at random living
 * enemy Army units. Init pauses battle time, takes over the end-of-skill camera, marks every
 * current enemy with an aim effect and starts the first RandomSelect. RandomSelect picks a target,
 * optionally moves the camera, launches an arc effect and schedules MakeHurt after
 * m_moveCameraSpan. MakeHurt deals the damage and schedules the next RandomSelect after
 * m_stopSpan. When the count is passed or no enemy is left, SetPlay resumes time, returns the
 * camera, releases camera control and stops the aim effects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public class Random_N_Hurt_Buff: BufferBase
{
	int m_maxN;
	float m_hurtParam;
	float m_moveCameraSpan;
	float m_stopSpan;
	int m_count;
	float m_effectHeight=2.5f;
	List<int> m_continueEffectList=new List<int>();
	
	public Random_N_Hurt_Buff()
	{
	}
	
	public override void Init(int srcTeamId,int desTeamId, BufferParam bufferParam)
	{
		base.Init(srcTeamId,desTeamId,bufferParam);
		
		// The fields are max shots, hurt factor, delay to the hit and pause after it. Missing or
		// unparsable fields leave 0, so a count of 0 ends the sequence at once.
		string[] param=bufferParam.m_paramNew.Split(new char[]{','});
		for(int i=0;i<param.Length;i++)
		{
			if(i==0)
			{
				int.TryParse(param[i],out m_maxN);
			}
			if(i==1)
			{
				float.TryParse(param[i],out m_hurtParam);
			}
			if(i==2)
			{
				float.TryParse(param[i],out m_moveCameraSpan);
			}
			if(i==3)
			{
				float.TryParse(param[i],out m_stopSpan);
			}
		}
		
		// Shots are timed with AddBattleRealTimeTimer while battle time stays paused.
		m_battleModule.GetTimeControl().SetPause();
		
		m_battleModule.GetSkillMgr().m_isOutterControlEndCamera=true;
		
		PlayContinueEffect();
		// Picked last, so a sequence that ends at once (no enemy or no shot) undoes the two above.
		RandomSelect(null);
	}
	
	private void PlayContinueEffect()
	{
		// The shooter is the unit at m_desTeamId, not the source team.
		UnitBase srcUnit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		List<UnitBase> teamList=m_battleModule.GetUnitMgr().GetUnitList();
		for(int i=0;i<teamList.Count;i++)
		{
			UnitBase t=teamList[i];
			if(m_battleModule.GetLogic().IsEnemy(srcUnit.SideId,t.SideId))
			{
				if(t.m_unitType==UnitType.Army && !t.IsDeath())
				{
					// Marks only enemies alive now; units that appear later get no mark.
					int effectId=m_battleModule.GetEffectMgr().PlayContinueEffect(t.UnitId,"/assets/effect/Eff_LMZX_LS_MiaoZhun_01.assetbundle",999f);
					m_continueEffectList.Add(effectId);
				}
			}
		}
	}
	
	private void RemoveContinueEffect()
	{
		foreach(int i in m_continueEffectList)
		{
			m_battleModule.GetEffectMgr().StopPlay3dEffect(i);
		}
	}
	
	public override void RealTimeUpdate(float delta)
	{
		base.RealTimeUpdate(delta);
	}
	
	private void SetPlay()
	{
		m_battleModule.GetTimeControl().SetPlay();
		// Duration 0 snaps the camera back to the position and rotation cached by the skill
		// manager.
		if(m_battleModule.GetLogic().IsSkillMoveCamera())
		{	
			//增加控制器
			Camera c=m_battleModule.GetMainCamera();
			
			CameraMove mover= c.gameObject.AddComponent<CameraMove>();
			m_battleModule.GetCameraMgr().GetBattleCameraControl().AddNewControl(mover);
			
			Vector3 pos=m_battleModule.GetSkillMgr().m_cacheCameraPos;
			Quaternion rotate= m_battleModule.GetSkillMgr().m_cacheCameraRotate;
			
			mover.Go(pos,rotate,0,false);
		}
		m_battleModule.GetSkillMgr().m_isOutterControlEndCamera=false;
		
		RemoveContinueEffect();
	}
	
	private void RandomSelect(object param)
	{
		// Incremented before the check, so m_maxN 3 gives three shots and the fourth call ends the
		// sequence.
		m_count++;
		if(m_count>m_maxN)
		{
			SetPlay();
			return;
		}
		
		
		List<UnitBase> targetTeamList=new List<UnitBase>();
		UnitBase srcUnit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		List<UnitBase> teamList=m_battleModule.GetUnitMgr().GetUnitList();
		for(int i=0;i<teamList.Count;i++)
		{
			UnitBase t=teamList[i];
			if(m_battleModule.GetLogic().IsEnemy(srcUnit.SideId,t.SideId))
			{
				if(t.m_unitType==UnitType.Army && !t.IsDeath())
				{
					targetTeamList.Add(t);
				}
			}
		}
		
		if(targetTeamList.Count==0)
		{
			SetPlay();
			return;
		}
		
		//开始选择目标
		int t_index=LogicRandom.Random(0,targetTeamList.Count);
		UnitBase target=targetTeamList[t_index];
		
		//一段时间后移动相机
		SingletonMgr.GetTimerHelper().AddBattleRealTimeTimer(m_moveCameraSpan,target,m_battleModule.GetCallbackCheckObj(),MakeHurt);
	
		if(m_battleModule.GetLogic().IsSkillMoveCamera())
		{	
			Vector3 srcPos=Vector3.zero;
			Quaternion quaternion =Quaternion.Euler(new Vector3(SkillCameraMgr.m_skillEndEulerX,0,0));
			// The camera sits d behind the target at the skill height; for example, height 10 and
			// 45 degrees give d 10.
			float d = SkillCameraMgr.m_skillHeight / Mathf.Tan(Mathf.Deg2Rad * SkillCameraMgr.m_skillEndCameraPosWithTargetPosTheta);
			srcPos=target.LogicPos;
			srcPos.z -= d;
			srcPos.y=SkillCameraMgr.m_skillHeight;
			//增加控制器
			Camera c=m_battleModule.GetMainCamera();
			
			CameraMove mover= c.gameObject.AddComponent<CameraMove>();
			m_battleModule.GetCameraMgr().GetBattleCameraControl().AddNewControl(mover);
			
			mover.Go(srcPos,quaternion,m_moveCameraSpan,false);
		}
		
		//技能特效
		
		//Effect1
		Vector3 endPos=target.LogicPos-srcUnit.LogicPos;
		// This speed makes the straight distance take m_moveCameraSpan, the same delay as the
		// MakeHurt timer; for example, 12 units over 0.6 gives 20.
		float speed=endPos.magnitude/m_moveCameraSpan;
		
		Vector3 pos1=srcUnit.LogicPos;
		pos1.y=m_effectHeight;
		Vector3 pos2=target.LogicPos;
		pos2.y=m_effectHeight;
		
		//顶到头
		m_battleModule.GetEffectMgr().PlayParaCurveEffect("/assets/effect/Eff_LMZX_LS_DanDao_01.assetbundle", pos1, pos2, speed);
	}
	
	private void MakeHurt(object param)
	{
		UnitBase target=param as UnitBase;
		
		UnitBase srcUnit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		
		bool hitBack=false;
		bool cirtical=false;
		
		int hurt=(int)m_battleModule.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(srcUnit,target,m_hurtParam,ref hitBack,ref cirtical,true);
		m_battleModule.GetAtkCalculator().SkillHurtAndShow(srcUnit.UnitId,target.UnitId,false,hurt,hitBack,cirtical,m_bufferParam.m_skillName);
		
		// The hit effect is turned to face back toward the shooter.
		Vector3 lookV=srcUnit.LogicPos-target.LogicPos;
		Vector3 pos=target.LogicPos;
		pos.y=m_effectHeight;
		m_battleModule.GetEffectMgr().Play3dEffect(pos,Quaternion.LookRotation(lookV),"/assets/effect/Eff_LMZX_LS_JiZhong_01.assetbundle",5);
		
		//选择新目标
		SingletonMgr.GetTimerHelper().AddBattleRealTimeTimer(m_stopSpan,null,m_battleModule.GetCallbackCheckObj(),RandomSelect);
		
	}
	
	
}
