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
    private int m_instanceIdIndex;
    private float m_battleTime;
    private List<PassiveSkillConditionBase> m_conditionList = new List<PassiveSkillConditionBase>();
    private List<PassiveSkillEffectBase> m_effectList = new List<PassiveSkillEffectBase>();
    private List<PassiveSkillEffectBase> m_delayDeactiveList = new List<PassiveSkillEffectBase>();
    private Dictionary<PassiveSkillConditionBase, List<PassiveSkillEffectParam>> m_conditionEffectDic = new Dictionary<PassiveSkillConditionBase, List<PassiveSkillEffectParam>>();
    private Dictionary<PassiveSkillEffectParam, PassiveConditionTarget> m_effectTargetDic = new Dictionary<PassiveSkillEffectParam, PassiveConditionTarget>();
    private Dictionary<PassiveSkillConditionBase, float> m_cdDic = new Dictionary<PassiveSkillConditionBase, float>();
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
        return m_effectList;
    }

    public List<PassiveSkillConditionBase> GetPassiveConditionList()
    {
        return m_conditionList;
    }

    /// <summary>
    /// Gives the unit one talent skill; the returned instance id is what RemovePassiveSkill takes.
    /// </summary>
    public int AddPassiveSkill(int unitId, TDStruct.talent_skill talentData)
    {
        int instanceId = ++m_instanceIdIndex;
        return instanceId;
    }

    /// <summary>
    /// Takes back a skill given by AddPassiveSkill: its condition stops and its effects end.
    /// </summary>
    public void RemovePassiveSkill(int unitId, int instanceId)
    {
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
                    while (effect.IsActive())
                    {
                        effect.SetBaseDeactiveMultiByDirect();
                    }
                    effect.UnInit();
                    m_effectList.RemoveAt(j);
                }
            }
            condition.UnInit();
            m_conditionList.RemoveAt(i);
            m_conditionEffectDic.Remove(condition);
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
            if (m_cdDic.TryGetValue(condition, out cd) && m_lastFireDic.TryGetValue(condition, out lastFire)
                && m_battleTime != lastFire && m_battleTime < lastFire + cd)
            {
                return;
            }
            m_lastFireDic[condition] = m_battleTime;
        }
        for (int i = 0; i < paramList.Count; i++)
        {
            PassiveSkillEffectParam effectParam = paramList[i];
            if (m_effectTargetDic[effectParam] != targetType)
            {
                continue;
            }
            PassiveSkillEffectBase effect = FindEffect(condition, effectParam, unitId);
            if (active)
            {
                if (effect == null)
                {
                    effect = CreateEffect(condition, effectParam);
                    if (effect == null)
                    {
                        continue;
                    }
                }
                effect.SetBaseActiveMulti(unitId);
                BattleLogMgr.Log("passive " + effectParam.m_talentSkillName + ": " + condition.GetConditionType() + " -> " + effectParam.m_effectType + " on " + unitId);
            }
            else if (effect != null && effect.IsActive())
            {
                effect.SetBaseDeactiveMultiByCondition();
            }
        }
    }

    /// <summary>
    /// An effect whose time ran out ends at the end of this frame's update.
    /// </summary>
    public void DelayDeactivePassiveEffect(PassiveSkillEffectBase effect, bool isRemove)
    {
        m_delayDeactiveList.Add(effect);
    }

    public void OnUpdate(float delta)
    {
        m_battleTime += delta;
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
                cleared++;
            }
        }
        return cleared;
    }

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

    private PassiveSkillEffectBase FindEffect(PassiveSkillConditionBase condition, PassiveSkillEffectParam effectParam, int unitId)
    {
        for (int i = 0; i < m_effectList.Count; i++)
        {
            PassiveSkillEffectBase effect = m_effectList[i];
            if (effect.m_conditionBase == condition && effect.getEffectParam() == effectParam && effect.m_desUnitIndex == unitId)
            {
                return effect;
            }
        }
        return null;
    }

    private PassiveSkillEffectBase CreateEffect(PassiveSkillConditionBase condition, PassiveSkillEffectParam effectParam)
    {
        return null;
    }
}
