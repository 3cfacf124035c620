/*
 * Turns talent_skill rows into passive-skill conditions and the effects they start, and runs both
 * every frame. AddPassiveSkill reads the condition and effect instance rows, builds one
 * PassiveSkillEffectParam per effect and hands a list of distinct targets to the condition
 * factory. The condition later calls SetEffectMulti back, which reuses or creates effect objects
 * and starts or ends them on a unit. Each registered condition is the key of its effect params,
 * its cool-down and its last firing time, and each effect points back to its condition through
 * m_conditionBase. OnUpdate advances the battle clock, updates conditions and then effects, and
 * then ends the effects queued by DelayDeactivePassiveEffect.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle's passive skills. Each talent skill of a unit becomes one condition and its effects;
/// when the condition fires (SetEffectMulti), the effects whose target matches are started on the
/// unit it names, unless the skill's cool-down since its last firing still runs.
/// </summary>
public class PassiveSkillMgr
{
    private ModuleAstarBattle m_battleModule;
    /// <summary>
    /// Last instance id handed out; it is pre-incremented, so the first skill gets 1.
    /// </summary>
    private int m_instanceIdIndex;
    /// <summary>
    /// Seconds summed from OnUpdate deltas; cool-downs and last firings are measured on this clock.
    /// </summary>
    private float m_battleTime;
    private List<PassiveSkillConditionBase> m_conditionList = new List<PassiveSkillConditionBase>();
    private List<PassiveSkillEffectBase> m_effectList = new List<PassiveSkillEffectBase>();
    /// <summary>
    /// Effects queued by DelayDeactivePassiveEffect; emptied at the end of each OnUpdate.
    /// </summary>
    private List<PassiveSkillEffectBase> m_delayDeactiveList = new List<PassiveSkillEffectBase>();
    private Dictionary<PassiveSkillConditionBase, List<PassiveSkillEffectParam>> m_conditionEffectDic = new Dictionary<PassiveSkillConditionBase, List<PassiveSkillEffectParam>>();
    /// <summary>
    /// Keyed by the param objects AddPassiveSkill creates, so each effect of a skill keeps the
    /// target its own instance row named.
    /// </summary>
    private Dictionary<PassiveSkillEffectParam, PassiveConditionTarget> m_effectTargetDic = new Dictionary<PassiveSkillEffectParam, PassiveConditionTarget>();
    private Dictionary<PassiveSkillConditionBase, float> m_cdDic = new Dictionary<PassiveSkillConditionBase, float>();
    /// <summary>
    /// Battle time of the last accepted activation per condition; it is absent until the first one,
    /// so a first firing is never held back by cool-down.
    /// </summary>
    private Dictionary<PassiveSkillConditionBase, float> m_lastFireDic = new Dictionary<PassiveSkillConditionBase, float>();
    private OnlyAuraEffectMsg m_onlyAuraEffectMsg = new OnlyAuraEffectMsg();

    public void Init(ModuleAstarBattle battleModule)
    {
        m_battleModule = battleModule;
    }

    public ModuleAstarBattle GetBattleModule()
    {
        return m_battleModule;
    }

    public OnlyAuraEffectMsg GetOnlyAuraEffectMsg()
    {
        return m_onlyAuraEffectMsg;
    }

    public List<PassiveSkillEffectBase> GetPassiveEffectList()
    {
        // Returns the live list, not a copy, so a caller that changes it changes what OnUpdate and
        // ClearEffect see.
        return m_effectList;
    }

    /// <summary>
    /// Gives a unit the talent skills of its battle info.
    /// </summary>
    public void AddUnitPassiveSkill(UnitBase unit)
    {
        for (int i = 0; i < unit.m_battleUnitInfo.m_talentSkill.Count; i++)
        {
            TalentSkillClient talentSkill = unit.m_battleUnitInfo.m_talentSkill[i];
            // The row key packs id and level: id 12 at level 3 looks up 1203. Rows not found are
            // skipped.
            TDStruct.talent_skill talentData = Tuner.Data.TDRoot.getTable("talent_skill").GetStruct<TDStruct.talent_skill>(talentSkill.Id * 100 + talentSkill.Level);
            if (talentData != null)
            {
                AddPassiveSkill(unit.UnitId, talentData);
            }
        }
    }

    /// <summary>
    /// Gives the unit one talent skill: its condition instance row names the condition, chance,
    /// label, cool-down and effect instances; each effect instance names its effect row and the
    /// target it acts on. Returns the instance id that RemovePassiveSkill takes.
    /// </summary>
    public int AddPassiveSkill(int unitId, TDStruct.talent_skill talentData)
    {
        // The id is used up even when no condition is made below.
        int instanceId = ++m_instanceIdIndex;
        TDStruct.talent_skill_condition_instance conditionInstance = Tuner.Data.TDRoot.getTable("talent_skill_condition_instance").GetStruct<TDStruct.talent_skill_condition_instance>(talentData.condition);
        List<PassiveSkillEffectParam> paramList = new List<PassiveSkillEffectParam>();
        List<PassiveConditionTarget> targetList = new List<PassiveConditionTarget>();
        for (int i = 0; i < conditionInstance.Effects.Count; i++)
        {
            TDStruct.talent_skill_effect_instance effectInstance = Tuner.Data.TDRoot.getTable("talent_skill_effect_instance").GetStruct<TDStruct.talent_skill_effect_instance>(conditionInstance.Effects[i]);
            TDStruct.talent_skill_effect effectData = Tuner.Data.TDRoot.getTable("talent_skill_effect").GetStruct<TDStruct.talent_skill_effect>(effectInstance.EffectId);
            PassiveSkillEffectParam effectParam = new PassiveSkillEffectParam();
            effectParam.m_giftId = talentData.giftId;
            effectParam.m_giftLevel = talentData.level;
            effectParam.m_talentSkillId = talentData.Id;
            effectParam.m_talentSkillName = talentData.name;
            effectParam.m_effectType = (PassiveSkillEffectType)effectData.Effect_Type;
            effectParam.m_isGood = effectData.IsGood != 0;
            effectParam.m_isBad = effectData.IsBad != 0;
            effectParam.m_isImmuneType = effectData.IsImmune != 0;
            effectParam.m_isCanClear = effectData.CanClear != 0;
            effectParam.m_numType1 = (EffectNumType)effectInstance.NumType1;
            effectParam.m_value1 = effectInstance.Value1;
            effectParam.m_numType2 = (EffectNumType)effectInstance.NumType2;
            effectParam.m_value2 = effectInstance.Value2;
            effectParam.m_numType3 = (EffectNumType)effectInstance.NumType3;
            effectParam.m_value3 = effectInstance.Value3;
            effectParam.m_param = effectInstance.Param;
            effectParam.m_effectTime = effectInstance.EffectTime;
            effectParam.m_breathEffectColor = (BreathEffectColor)effectInstance.BreathColor;
            effectParam.m_icon = effectInstance.Icon;
            effectParam.m_effectWidth = effectInstance.EffectWidth;
            effectParam.m_familyType = (LeaderFamily)effectInstance.Family;
            PassiveConditionTarget target = (PassiveConditionTarget)effectInstance.Target;
            m_effectTargetDic[effectParam] = target;
            paramList.Add(effectParam);
            // Several effects may share a target, but the condition is given each target once.
            if (!targetList.Contains(target))
            {
                targetList.Add(target);
            }
        }

        PassiveSkillConditionBase condition = PassiveSkillConditionFactory.CreateSkillCondition(talentData.giftId, talentData.level, conditionInstance.ConditionId, targetList, unitId, conditionInstance.Probability, conditionInstance.IsPopLabel, talentData.name, conditionInstance.PopCd, this, conditionInstance.IsCast, conditionInstance.HitEffect, conditionInstance.OtherParam);
        // With no condition the id is still returned, but nothing is registered, so
        // RemovePassiveSkill with it finds nothing.
        if (condition == null)
        {
            return instanceId;
        }
        condition.m_passiveSkillInstanceId = instanceId;
        m_conditionList.Add(condition);
        // Only registered conditions get effect params, so SetEffectMulti returns at once for any
        // other condition.
        m_conditionEffectDic[condition] = paramList;
        m_cdDic[condition] = conditionInstance.CD;
        BattleLogMgr.Log("passive " + talentData.name + " on " + unitId + ": " + condition.GetConditionType());
        return instanceId;
    }

    /// <summary>
    /// Takes back a skill given by AddPassiveSkill: its condition stops and its effects end.
    /// </summary>
    public void RemovePassiveSkill(int unitId, int instanceId)
    {
        // Walks backwards so that RemoveAt does not skip the next entry; both the instance id and
        // the owner must match.
        for (int i = m_conditionList.Count - 1; i >= 0; i--)
        {
            PassiveSkillConditionBase condition = m_conditionList[i];
            if (condition.m_passiveSkillInstanceId != instanceId || condition.GetOwnerId() != unitId)
            {
                continue;
            }
            for (int j = m_effectList.Count - 1; j >= 0; j--)
            {
                PassiveSkillEffectBase effect = m_effectList[j];
                if (effect.m_conditionBase == condition)
                {
                    // Repeated until IsActive is false, since one call need not end the effect.
                    while (effect.IsActive())
                    {
                        effect.SetBaseDeactiveMultiByDirect();
                    }
                    effect.UnInit();
                    // Once removed, FindEffect can no longer reuse it for a later firing.
                    m_effectList.RemoveAt(j);
                }
            }
            condition.UnInit();
            m_conditionList.RemoveAt(i);
            m_conditionEffectDic.Remove(condition);
            m_cdDic.Remove(condition);
            m_lastFireDic.Remove(condition);
        }
    }

    /// <summary>
    /// A condition fired (active) or ended (not active) for one unit: the condition's effects aimed
    /// at targetType start on that unit, or end there unless they keep their own time.
    /// </summary>
    public void SetEffectMulti(PassiveSkillConditionBase condition, bool active, int unitId, PassiveConditionTarget targetType)
    {
        List<PassiveSkillEffectParam> paramList;
        if (!m_conditionEffectDic.TryGetValue(condition, out paramList))
        {
            return;
        }
        if (active)
        {
            // Several targets of one firing arrive in the same frame; only a later frame inside the
            // cool-down is held back.
            float cd;
            float lastFire;
            // Example with cd 5 and a last firing at 10: another call at 10 passes (another target
            // of the same firing), one at 12 returns, and one at 15 passes because 15 < 15 is
            // false. Ending calls (active false) skip this check.
            if (m_cdDic.TryGetValue(condition, out cd) && m_lastFireDic.TryGetValue(condition, out lastFire)
                && m_battleTime != lastFire && m_battleTime < lastFire + cd)
            {
                return;
            }
            // Recorded before targets are matched, so a firing counts for the cool-down even if no
            // effect of this condition aims at targetType.
            m_lastFireDic[condition] = m_battleTime;
        }
        for (int i = 0; i < paramList.Count; i++)
        {
            PassiveSkillEffectParam effectParam = paramList[i];
            // Only the params whose instance row named this target take part.
            if (m_effectTargetDic[effectParam] != targetType)
            {
                continue;
            }
            if (active)
            {
                // Each firing gets an effect of its own (an ended one is used again), so each keeps
                // its own change and its own time.
                PassiveSkillEffectBase effect = FindEffect(condition, effectParam, unitId, false);
                // FindEffect ignores the unit when it looks for an ended effect, so one last used
                // on any unit for this condition and param is taken.
                if (effect == null)
                {
                    effect = CreateEffect(condition, effectParam);
                    if (effect == null)
                    {
                        // If the factory makes nothing for this effect type, the param is left out
                        // and the other params still run.
                        continue;
                    }
                }
                effect.SetBaseActiveMulti(unitId);
                BattleLogMgr.Log("passive " + effectParam.m_talentSkillName + ": " + condition.GetConditionType() + " -> " + effectParam.m_effectType + " on " + unitId);
            }
            else
            {
                PassiveSkillEffectBase effect;
                // Ends this unit's active effects of this param one by one, and stops at the first
                // one found that IsSelfControl, leaving it and any found after it active.
                while ((effect = FindEffect(condition, effectParam, unitId, true)) != null && !effect.IsSelfControl())
                {
                    effect.SetBaseDeactiveMultiByCondition();
                    BattleLogMgr.Log("passive " + effectParam.m_talentSkillName + ": " + effectParam.m_effectType + " ends on " + unitId);
                }
            }
        }
    }

    /// <summary>
    /// An effect whose time ran out ends at the end of this frame's update.
    /// </summary>
    public void DelayDeactivePassiveEffect(PassiveSkillEffectBase effect, bool isRemove)
    {
        // Queued rather than ended now, so the end comes after every condition and effect has
        // updated; the same effect can be queued more than once.
        m_delayDeactiveList.Add(effect);
    }

    public void OnUpdate(float delta)
    {
        // The clock advances first, so SetEffectMulti calls made during this frame compare against
        // the new time.
        m_battleTime += delta;
        // Works on copies because updates can add or remove skills (an effect can call
        // AddPassiveSkill or RemovePassiveSkill); anything added now first updates next frame.
        List<PassiveSkillConditionBase> conditionList = new List<PassiveSkillConditionBase>(m_conditionList);
        for (int i = 0; i < conditionList.Count; i++)
        {
            conditionList[i].OnUpdate(delta);
        }
        List<PassiveSkillEffectBase> effectList = new List<PassiveSkillEffectBase>(m_effectList);
        for (int i = 0; i < effectList.Count; i++)
        {
            effectList[i].OnUpdate(delta);
        }
        for (int i = 0; i < m_delayDeactiveList.Count; i++)
        {
            PassiveSkillEffectBase effect = m_delayDeactiveList[i];
            // An effect that ended after it was queued is skipped.
            if (effect.IsActive())
            {
                effect.SetBaseDeactiveMultiByDirect();
                BattleLogMgr.Log("passive " + effect.getEffectParam().m_talentSkillName + ": " + effect.GetEffectType() + " ends on " + effect.m_desUnitIndex);
            }
        }
        m_delayDeactiveList.Clear();
    }

    /// <summary>
    /// Ends up to count of the active, clearable good (or bad) effects on the unit; returns how
    /// many ended.
    /// </summary>
    public int ClearEffect(int unitId, int count, bool isGood)
    {
        int cleared = 0;
        // Scans in list order, so effects created earlier are cleared first, and a count of 0 or
        // less clears nothing. Example: count 2 with three matching bad effects ends the first two
        // and returns 2.
        for (int i = 0; i < m_effectList.Count && cleared < count; i++)
        {
            PassiveSkillEffectBase effect = m_effectList[i];
            if (effect.m_desUnitIndex == unitId && effect.IsActive() && effect.getEffectParam().m_isCanClear
                && (isGood ? effect.IsGoodEffect() : effect.IsBadEffect()))
            {
                while (effect.IsActive())
                {
                    effect.SetBaseDeactiveMultiByDirect();
                }
                // An effect counts once, however many calls its ending took.
                cleared++;
            }
        }
        return cleared;
    }

    /// <summary>
    /// Called when the battle procedure leaves. Effects are uninitialised without being deactivated
    /// first, unlike in RemovePassiveSkill, and the dictionaries, delay queue, battle clock and id
    /// counter are kept.
    /// </summary>
    public void UnInit()
    {
        for (int i = 0; i < m_conditionList.Count; i++)
        {
            m_conditionList[i].UnInit();
        }
        for (int i = 0; i < m_effectList.Count; i++)
        {
            m_effectList[i].UnInit();
        }
        m_conditionList.Clear();
        m_effectList.Clear();
    }

    private PassiveSkillEffectBase FindEffect(PassiveSkillConditionBase condition, PassiveSkillEffectParam effectParam, int unitId, bool isActive)
    {
        for (int i = 0; i < m_effectList.Count; i++)
        {
            PassiveSkillEffectBase effect = m_effectList[i];
            // Returns the first match in list order. An active search must match unitId; an
            // inactive search takes an effect last used on any unit.
            if (effect.m_conditionBase == condition && effect.getEffectParam() == effectParam && effect.IsActive() == isActive
                && (!isActive || effect.m_desUnitIndex == unitId))
            {
                return effect;
            }
        }
        return null;
    }

    private PassiveSkillEffectBase CreateEffect(PassiveSkillConditionBase condition, PassiveSkillEffectParam effectParam)
    {
        // The effect's owner is the condition's owner, whatever unit it later acts on; only an
        // effect that was made is registered.
        PassiveSkillEffectBase effect = PassiveSkillEffectFactory.CreateSkillEffect(condition.GetOwnerId(), effectParam, condition, this);
        if (effect != null)
        {
            m_effectList.Add(effect);
        }
        return effect;
    }
}
