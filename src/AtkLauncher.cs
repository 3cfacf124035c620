/*
 * Fires up to m_MaxCount tracking shots from a ring of effects spawned around the source unit.
 * Init removes any buffer of the same type and skill from the same source, parses eight
 * parameters, listens for BEGIN_SPELL and builds the ring. Each RealTimeUpdate, while the source
 * lives, first shoots at a queued enemy caster; otherwise, every m_StepTime, it picks a low-health
 * enemy Army unit. MakeHurt launches a shot and sets m_cding, which blocks further shots until
 * DelayHit deals the damage and clears it. When all shots are spent and none is in flight, the
 * buffer removes itself, and Uninit stops the unused ring effects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AtkLauncher : BufferBase
{
	/// <summary>
	/// Shots fired so far, counted at launch rather than on hit.
	/// </summary>
	int m_Count;
	int m_MaxCount;
	float speed = 2f;
	float m_HurtK = 1f;
	float m_HP = 0.2f;
	float m_StepTime = 1f;
	long m_LastTime;
	string m_srcEffect;
	string m_flyingEffect;
	string m_hitEffect;
	UnitBase srcUnit;
	UnitBase desUnit;
    /// <summary>
    /// True from launch until DelayHit, so only one shot is in flight at a time.
    /// </summary>
    bool m_cding;

    /// <summary>
    /// Ids of ring effects not yet used as a launch point.
    /// </summary>
    List<int> m_effectList = new List<int>();
	
	/// <summary>
	/// Spell events from enemy casters, filled by OnAfterTrigger and drained one per update.
	/// </summary>
	public List<AfterCastSpellEvt> m_evtList = new List<AfterCastSpellEvt>();

	public AtkLauncher ()
	{
	}

	public override void Init (int srcTeamId, int desTeamId, BufferParam bufferParam)
	{
		base.Init (srcTeamId, desTeamId, bufferParam);
        BufferBase temp= m_battleModule.GetBufferMgr().GetBuffer((BufferType)bufferParam.m_bufferType, bufferParam.m_skillId, srcTeamId);
        if (temp != null)
        {
            m_battleModule.GetBufferMgr().RemoveBuffer(temp.m_bufferId);
        }
		m_Count = 0;

        srcUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcTeamId);
		string[] args = bufferParam.m_paramNew.Split (',');
		// The fields are, in order: count, step time, HP fraction, hurt factor, speed, and the
		// source, flying and hit effect names. With fewer than eight fields the defaults stay and
		// m_MaxCount is 0, so the first update removes the buffer.
		if (args.Length < 8) {
            Debug.LogError(" 技能参数数量错误 " + bufferParam.m_skillId);
		} else {
			m_MaxCount = int.Parse (args [0]);
			m_StepTime = float.Parse (args [1]);
			m_HP = float.Parse (args [2]);
			m_HurtK = float.Parse (args [3]);
			speed = float.Parse (args [4]);
			m_srcEffect = args [5];
			m_flyingEffect = args [6];
			m_hitEffect = args [7];
		}
		SingletonMgr.GetEventMgr ().addEventCallBack ((int)GameEvent.BEGIN_SPELL, OnAfterTrigger);
		// Paired with the G_EndPassiveSkillCondition dispatch in Uninit.
		SingletonMgr.GetEventMgr().DispatchEvent((int)GameEvent.PassiveSkillCondition, new PassiveSkillConditionEventData(srcUnit.SideId, m_srcTeamId, 0, 0));

		CreateEffect (m_MaxCount);
        m_hasDelayHit = true;
	}

    public override void DelayHit()
    {
        base.DelayHit();
        // m_cding is cleared even when the target died mid-flight, so the next shot is not
        // blocked; the missed shot still counts.
        if (desUnit != null && !desUnit.IsDeath())
        {
            string effect = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(m_hitEffect);
            m_battleModule.GetEffectMgr().PlayContinueEffect(desUnit.UnitId, effect, 1);
            m_battleModule.GetEffectMgr().Play3dEffect(desUnit.transform.position, effect, 1);
            bool CriticalHit = false;
            bool HitBack = false;
            int hurt = (int)m_battleModule.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(srcUnit, desUnit, m_HurtK, ref CriticalHit, ref HitBack, true);
            m_battleModule.GetAtkCalculator().SkillHurtAndShow(m_srcTeamId, desUnit.UnitId, false, hurt, CriticalHit, HitBack, m_bufferParam.m_skillName + " AtkLauncher");
            if (FrameUtil.IsEditor())
            {
                SingletonMgr.GetPop().PopPrompt("爱姬无限剑 目标: " + desUnit.name + " 伤害: " + hurt + "  count : " + m_Count);
            }
        }
        m_cding = false;
    }

	public override void RealTimeUpdate (float delta)
	{
		base.RealTimeUpdate (delta);
		if (srcUnit != null && !srcUnit.IsDeath ()) {
			// Requiring !m_cding lets the last shot land through DelayHit before the buffer
			// removes itself.
			if (m_Count >= m_MaxCount&&!m_cding) {
				m_battleModule.GetBufferMgr().RemoveBuffer(m_bufferId);
				return;
			}
            if (m_cding)
				return;
			// Queued enemy casters bypass the step timer, and the target is the unit that cast.
			// m_LastTime is reset, so the timed scan waits a full step afterwards.
			if (m_evtList.Count > 0) {
				AfterCastSpellEvt evt = m_evtList [0];
				desUnit = m_battleModule.GetUnitMgr ().GetUnitInAndOutBattle (evt.m_srcUnit);
				m_Count++;
				m_evtList.RemoveAt (0);
				m_LastTime = SingletonMgr.GetHeartBeatMgr ().GetServerTime ();
				MakeHurt (desUnit);
                return;
			} 
			// m_StepTime is scaled by 1000 to compare with server time; for example, 1.5 needs a
			// difference of 1500.
			if (SingletonMgr.GetHeartBeatMgr ().GetServerTime () - m_LastTime < m_StepTime * 1000f)
				return;
			// Reset before the scan, so a scan that finds nobody still waits a full step before
			// retrying.
			m_LastTime = SingletonMgr.GetHeartBeatMgr ().GetServerTime ();
            List<UnitBase> targetTeams = new List<UnitBase>();
            List<UnitBase> teamList = m_battleModule.GetUnitMgr().GetUnitList();
            for (int i = 0; i < teamList.Count; i++)
            {
				UnitBase t = teamList[i];
				if (m_battleModule.GetLogic().IsEnemy(srcUnit.SideId, t.SideId))
                {
					// Takes the first match in list order; for example, with m_HP 0.2, a unit with
					// TotalHp 1000 qualifies below 200 Hp.
					if (t.m_unitType == UnitType.Army && !t.IsDeath() && t.GetUnitBattleCalculateInfo().Hp < t.GetUnitBattleCalculateInfo().TotalHp * m_HP)
                    {
						m_Count++;
						MakeHurt (t);
						desUnit = t;
						break;
                    }
                }
            }
        }

	}

	/// <summary>
	/// Only events whose caster is on a different side from the source are queued.
	/// </summary>
	protected void OnAfterTrigger (int id, object value)
	{
		AfterCastSpellEvt evt = value as AfterCastSpellEvt;
		UnitBase caster = m_battleModule.GetUnitMgr ().GetUnitInAndOutBattle (evt.m_srcUnit);
		if (caster.SideId != srcUnit.SideId)
			m_evtList.Add (evt);
	}

	private void MakeHurt (UnitBase targetUnit)
	{
        m_cding = true;
        Vector3 pos = srcUnit.transform.position;
        // A random unused ring effect becomes the launch point and is then removed and stopped, so
        // each one is used once. With none left, or its object missing, the shot starts from the
        // source position.
        if (m_effectList.Count > 0)
        {
            int rand = UnityEngine.Random.Range(0,m_effectList.Count);
            int t = m_effectList[rand];
            GameObject o = null;
            m_battleModule.GetEffectMgr().GetEffect(t, out o);
            if (o != null)
            {
                pos = o.transform.position;
            }
            else
            {
                Debug.Log(">>>>>>>>> 爱姬 : go == null , eid : " + t + " | idx : " + rand + "  count : " + m_Count);
            }
            m_effectList.Remove(t);
			m_battleModule.GetEffectMgr().StopPlay3dEffect(t);
        }
		string effect = string.Empty;
		effect = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath (m_flyingEffect);
		m_battleModule.GetEffectMgr().PlayTrackTargetEffect(m_srcTeamId,targetUnit.UnitId,effect,speed,pos);
        // Flight time is distance over speed; for example, 10 units at speed 2 gives 5. It is
        // written to m_delayHitWord, with m_accRealTime reset, for the delayed hit.
        float delayTime = Mathf.Abs((srcUnit.transform.position - targetUnit.transform.position).magnitude / speed);
		m_accRealTime = 0;
		m_bufferParam.m_delayHitWord = delayTime;
		m_hasDelayHit = false;
	}

	private void CreateEffect (int count)
	{
		// Spacing of 2π/count puts the effects evenly on a circle of radius 3, centred 3 up and 4
		// back. For example, count 4 gives offsets (0,6,-4), (3,3,-4), (0,0,-4) and (-3,3,-4);
		// with count 0 the loop does not run.
		float interval = Mathf.PI / count;
		interval *= 2;
		UnitBase srcObj = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
		Vector3 pos = srcObj.transform.position;
		Vector3 beginOffset = new Vector3 (3f, 3f, -4f);
        string effect = m_srcEffect;
        effect = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(effect);
		for (int i = 0; i < count; i++) {
			Vector3 offset = new Vector3(Mathf.Sin(interval * i) * beginOffset.x,Mathf.Cos(interval * i) * beginOffset.y + 3f,beginOffset.z);
			int eId = m_battleModule.GetEffectMgr().PlayOffsetEffect(m_srcTeamId,effect,offset);
			// An id already in the list is not added twice.
			if(!m_effectList.Contains(eId))
			{
				m_effectList.Add (eId);
			}
		}
	}

	public override void Uninit ()
	{
		base.Uninit ();
        // Only ring effects that were never fired remain here; fired ones were already stopped in
        // MakeHurt.
        if (m_effectList != null && m_effectList.Count > 0)
        {
            for (int i = 0; i < m_effectList.Count; i++)
            {
                m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectList[i]);
            }
            m_effectList.Clear();
        }
        m_effectList.Clear();
		SingletonMgr.GetEventMgr ().DelayRemoveEventListener ((int)GameEvent.BEGIN_SPELL, OnAfterTrigger);
		SingletonMgr.GetEventMgr().DispatchEvent((int)GameEvent.G_EndPassiveSkillCondition, new PassiveSkillConditionEventData(srcUnit.SideId, m_srcTeamId, 0, 0));
	}
}
