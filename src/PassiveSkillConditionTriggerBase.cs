using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared base of the conditions that fire on a battle event: it listens to the ids that
/// GetEventIds names, reads the two units of the event and, when IsMatch says so and the
/// probability roll passes, activates the effects on the condition's targets (Target meaning the
/// other unit of the event). It also keeps the targets it activated, so state conditions can take
/// them back, and the look-ups the conditions share. It derives from the hit-condition base so
/// the conditions on the owner being hit can hand their hits to OnBeAtk.
/// </summary>
public class PassiveSkillConditionTriggerBase : PassiveSkillConditionBeAtkBase
{
    // The ids the battle dispatches its hits on (see AtkCalculator).
    protected const int EvtKill = 6;
    protected const int EvtCritical = 15;
    protected const int EvtBeforeCommon = 18;
    protected const int EvtAfterCommon = 19;
    protected const int EvtAfterCommonHurt = 21;
    protected const int EvtBeforeBack = 22;
    protected const int EvtAfterBack = 23;
    protected const int EvtBeforeSkill = 35;
    protected const int EvtAfterSkill = 36;
    protected const int EvtBeforeSkillHurt = 37;
    protected const int EvtAfterSkillHurt = 38;
    protected const int EvtSkillHurt = 39;
    protected const int EvtSunReduce = 42;
    protected const int EvtCast = (int)GameEvent.BEGIN_SPELL;
    protected const int EvtAddTeam = (int)GameEvent.UnitAddTeam;

    private static readonly int[] s_noEvents = new int[0];

    private List<int> m_delayTargets = new List<int>();
    private List<int> m_activeUnits = new List<int>();
    private List<PassiveConditionTarget> m_activeTypes = new List<PassiveConditionTarget>();

    public override void Init(PassiveSkillMgr passiveSkillMgr, int teamIndex, PassiveSkillConditionParam conditionParam)
    {
        base.Init(passiveSkillMgr, teamIndex, conditionParam);
        int[] ids = GetEventIds();
        for (int i = 0; i < ids.Length; i++)
        {
            SingletonMgr.GetEventMgr().addEventCallBack(ids[i], OnEvent);
        }
    }

    public override void UnInit()
    {
        base.UnInit();
        int[] ids = GetEventIds();
        for (int i = 0; i < ids.Length; i++)
        {
            SingletonMgr.GetEventMgr().DelayRemoveEventListener(ids[i], OnEvent);
        }
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        // Delayed conditions fire in the frame after the event, once what raised it is done.
        for (int i = 0; i < m_delayTargets.Count; i++)
        {
            Fire(true, m_delayTargets[i]);
        }
        m_delayTargets.Clear();
    }

    protected virtual int[] GetEventIds()
    {
        return s_noEvents;
    }

    protected virtual bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return false;
    }

    protected virtual bool IsDelay()
    {
        return false;
    }

    /// <summary>
    /// Fires the effects, or keeps the target for the next frame when IsDelay.
    /// </summary>
    protected virtual void OnMatch(int eventId, int srcUnitId, int desUnitId)
    {
        int target = GetEventTarget(srcUnitId, desUnitId);
        if (IsDelay())
        {
            m_delayTargets.Add(target);
        }
        else
        {
            Fire(true, target);
        }
    }

    private void OnEvent(int id, object value)
    {
        int src = 0;
        int des = 0;
        switch (value)
        {
            case BeforeCalculateHurtEvt e: src = e.m_srcUnitId; des = e.m_desUnitId; break;
            case AfterCalculateHurtEvt e: src = e.m_srcUnitId; des = e.m_desUnitId; break;
            case AfterMakeHurtEvt e: src = e.m_srcUnitId; des = e.m_desUnitId; break;
            case BeforeMakeHurtEvt e: src = e.m_srcUnitId; des = e.m_desUnitId; break;
            case CriticalHurtEvent e: src = e.m_srcUnitId; des = e.m_desUnitId; break;
            case SkillHurtEvt e: src = e.m_srcUnitId; des = e.m_desUnitId; break;
            case KillTargetEvt e: src = e.m_srcTeamIndex; des = e.m_desTeamIndex; break;
            case AfterCastSpellEvt e: src = e.m_srcUnit; break;
            case SunChangeEvt e: src = e.m_srcUnit; break;
            case int unitId: src = unitId; break;
        }
        if (GetSelf().IsDeath() || !IsMatch(id, src, des))
        {
            return;
        }
        OnMatch(id, src, des);
    }

    /// <summary>
    /// The unit the effects' Target means: the other unit of the event.
    /// </summary>
    protected virtual int GetEventTarget(int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex ? desUnitId : srcUnitId;
    }

    /// <summary>
    /// Rolls the probability, then activates the effects on the targets (no roll when taking back).
    /// </summary>
    protected void Fire(bool active, int target)
    {
        if (active && !CheckAndSetProbability())
        {
            return;
        }
        for (int i = 0; i < m_conditionParam.m_conditionTargetList.Count; i++)
        {
            PassiveConditionTarget targetType = m_conditionParam.m_conditionTargetList[i];
            List<int> unitList = new List<int>(GetTargetList(targetType, m_selfUnitIndex, target));
            for (int j = 0; j < unitList.Count; j++)
            {
                SetEffectMulti(active, unitList[j], targetType);
            }
        }
    }

    /// <summary>
    /// Like Fire, but keeps what it activated so DeactivateKept can take it back.
    /// </summary>
    protected void ActivateKept(int target)
    {
        if (!CheckAndSetProbability())
        {
            return;
        }
        for (int i = 0; i < m_conditionParam.m_conditionTargetList.Count; i++)
        {
            PassiveConditionTarget targetType = m_conditionParam.m_conditionTargetList[i];
            List<int> unitList = new List<int>(GetTargetList(targetType, m_selfUnitIndex, target));
            for (int j = 0; j < unitList.Count; j++)
            {
                m_activeUnits.Add(unitList[j]);
                m_activeTypes.Add(targetType);
                SetEffectMulti(true, unitList[j], targetType);
            }
        }
    }

    protected void DeactivateKept()
    {
        for (int i = 0; i < m_activeUnits.Count; i++)
        {
            SetEffectMulti(false, m_activeUnits[i], m_activeTypes[i]);
        }
        m_activeUnits.Clear();
        m_activeTypes.Clear();
    }

    protected UnitBase GetUnit(int unitId)
    {
        return m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
    }

    protected UnitBase GetSelf()
    {
        return GetUnit(m_selfUnitIndex);
    }

    protected UnitBattleCalculateInfo GetInfo(int unitId)
    {
        return GetUnit(unitId).GetUnitBattleCalculateInfo();
    }

    /// <summary>
    /// Hp in percent (0 to 100), as the table's Par values give it.
    /// </summary>
    protected float GetHpPercent(int unitId)
    {
        return GetInfo(unitId).GetHpPercent() * 100;
    }

    protected bool IsSameSide(int unitId)
    {
        return GetUnit(unitId).SideId == GetSelf().SideId;
    }

    protected bool IsEnemy(int unitId)
    {
        return m_battleModule.GetLogic().IsEnemy(GetUnit(unitId).SideId, GetSelf().SideId);
    }

    /// <summary>
    /// The owner hits desUnitId and desUnitId is of the army Par_1 names (0: any).
    /// </summary>
    protected bool IsSelfAtk(int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex && CheckArmyType(desUnitId);
    }

    protected bool IsSelfBeAtk(int srcUnitId, int desUnitId)
    {
        return desUnitId == m_selfUnitIndex && CheckArmyType(srcUnitId);
    }

    /// <summary>
    /// How many active passive effects of this type sit on the unit.
    /// </summary>
    protected int GetEffectCount(int unitId, PassiveSkillEffectType effectType)
    {
        int count = 0;
        List<PassiveSkillEffectBase> effectList = m_passiveSkillMgr.GetPassiveEffectList();
        for (int i = 0; i < effectList.Count; i++)
        {
            PassiveSkillEffectBase effect = effectList[i];
            if (effect.m_desUnitIndex == unitId && effect.IsActive() && effect.getEffectParam().m_effectType == effectType)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Living teams on the owner's side; army 0 counts every army, family enNone every family.
    /// </summary>
    protected int GetSameSideTeamCount(ArmyType armyType, LeaderFamily family, bool isBigHome)
    {
        int count = 0;
        List<AstarTeam> teams = m_battleModule.GetUnitMgr().GetTeamList();
        for (int i = 0; i < teams.Count; i++)
        {
            AstarTeam team = teams[i];
            if (team.SideId == GetSelf().SideId && !team.IsDeath() && team.IsBigHome() == isBigHome
                && (armyType == ArmyType.None || team.ArmyType == armyType)
                && (family == LeaderFamily.enNone || team.m_leaderFamily == family))
            {
                count++;
            }
        }
        return count;
    }
}
