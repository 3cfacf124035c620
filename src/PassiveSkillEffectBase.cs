/*
 * Base class for one passive skill effect, which a subclass specializes by overriding SetActive
 * and SetDeactive. Init binds it to a source unit, its parameters, a condition and the manager,
 * and takes the battle module from the manager. Activations are counted in m_multiActiveCount:
 * SetBaseActiveMulti adds one, shows the icon and applies a breath color, and the two deactivate
 * methods undo this. For effects with a duration, OnUpdate runs a timer and asks the manager to
 * deactivate the effect once that time has passed.
 */
using UnityEngine;
using System.Collections.Generic;

public class PassiveSkillEffectBase 
{
    protected PassiveSkillEffectParam m_effectParam;
    public int m_srcUnitIndex;
    /// <summary>
    /// Activations not yet matched by a deactivation; IsActive reads only this count.
    /// </summary>
    private int m_multiActiveCount;
    /// <summary>
    /// Target unit of the most recent activation.
    /// </summary>
    public int m_desUnitIndex;
    public PassiveSkillConditionBase m_conditionBase;
    public PassiveSkillMgr m_passiveSkillMgr;
    /// <summary>
    /// Time accumulated while the effect is active. It is reset only when it reaches the duration,
    /// so time left over when the effect goes inactive carries into the next activation.
    /// </summary>
    private float m_ContinuedEffectTime = 0;
    protected ModuleAstarBattle m_battleModule;

    public bool IsBadEffect()
    {
        return m_effectParam.m_isBad;
    }
    public bool IsGoodEffect()
    {
        return m_effectParam.m_isGood;
    }

    public bool IsImmuneEffect()
    {
        return m_effectParam.m_isImmuneType;
    }

    public PassiveSkillEffectParam getPassiveSkillEffectParam()
    {
        return m_effectParam;
    }

    /// <summary>
    /// Must run before any lookup, because m_battleModule is used by every method that finds a
    /// unit.
    /// </summary>
    public virtual void Init(int teamIndex, PassiveSkillEffectParam effectParam, PassiveSkillConditionBase conditionBase, PassiveSkillMgr passiveSkillMgr)
    {
        m_srcUnitIndex = teamIndex;
        m_effectParam = effectParam;
        m_conditionBase = conditionBase;
        m_passiveSkillMgr = passiveSkillMgr;
        m_battleModule = passiveSkillMgr.GetBattleModule();
    }

    public PassiveSkillEffectParam getEffectParam() 
    {
        return m_effectParam;
    }

    public bool getIsOurSide()
    {
        // The lookup covers units both in and out of battle.
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        return unitBase.IsPlayerSide();
    }
    public SideIdType GetSideId()
    {
        UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        return unitBase.SideId;
    }

    public virtual void OnUpdate(float delta)
    {

        // An effect time of -1 means no duration, so the timer never runs.
        if (m_effectParam.m_effectTime == -1)
            return;

        if (IsActive() == false)
            return;

        m_ContinuedEffectTime += delta;
        // With an effect time of 3 and a delta of 1 per frame, the third frame reaches 3 >= 3,
        // which resets the timer to 0 and requests a deactivation through the manager.
        if (m_ContinuedEffectTime >= m_effectParam.m_effectTime)
        {
            m_ContinuedEffectTime = 0;
            m_passiveSkillMgr.DelayDeactivePassiveEffect(this, false);
        }
    }

    public virtual LeaderFamily getFamilyEffectType() 
    {
        return m_effectParam.m_familyType;
    }

    public void SetBaseActiveMulti(int unitId)
    {
        // Only the latest target is kept, so deactivation always applies to the unit most recently
        // activated. The activation is counted and shown before SetActive, so an effect that ends
        // itself there (SetBaseDeactiveMultiByDirect) is left inactive and without its icon.
        m_desUnitIndex = unitId;
        m_multiActiveCount++;
        SetIcon(unitId, true);
        SetActive(unitId);
        
    }
    /// <summary>
    /// Timed effects ignore a condition-driven end and end only through their timer or a direct
    /// deactivation.
    /// </summary>
    public void SetBaseDeactiveMultiByCondition()
    {
        if (!IsSelfControl())
        {
            SetDeactive(m_desUnitIndex);
            SetIcon(m_desUnitIndex, false);
            m_multiActiveCount--;
        }
    }
    /// <summary>
    /// Deactivates whether or not the effect is timed.
    /// </summary>
    public void SetBaseDeactiveMultiByDirect() 
    {
        SetDeactive(m_desUnitIndex);
		SetIcon(m_desUnitIndex, false);
        m_multiActiveCount--;
    }
    /// <summary>
    /// Returns false only when the effect time is -1.
    /// </summary>
    public virtual bool IsSelfControl()
    {
        if (m_effectParam.m_effectTime == -1)
        {
            return false;
        }
        return true;
    }
    public virtual void SetIcon(int unitId, bool flag)
    {
		// An icon name of the literal text "null" means no buff icon is shown.
		if (m_effectParam.m_icon != "null") {
						m_battleModule.GetBattleUIMgr ().GetBattleIconMgr ().OnBuffIcon (unitId, flag, m_effectParam.m_talentSkillId, m_effectParam.m_icon);
				}
    }

    protected virtual void SetActive(int unitId)
    {
        // Red and Write map to colors from GameConfig. Any other value keeps white.
        if (m_effectParam.m_breathEffectColor != BreathEffectColor.None)
        {
            Color color = Color.white;
            switch (m_effectParam.m_breathEffectColor)
            {
                case BreathEffectColor.Red: color = GameConfig.BreathColor_Red; break;
                case BreathEffectColor.Write: color = GameConfig.BreathColor_Write; break;
                default: break;
            }

          

            UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);

            List<AstarMember> aliveMembers = unitBase.GetAliveMemberList();

            for (int i = 0; i < aliveMembers.Count; i++)
            {
                AstarMember ally = aliveMembers[i];

                // Each activation adds a new BreathColorEffect component to each living member.
                ally.gameObject.AddComponent<BreathColorEffect>().Init(color);
            }


            // Dead members are colored only when the unit's ArmyType is not None.
            if (unitBase.ArmyType != ArmyType.None)
            {
                List<AstarMember> deathMembers = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetDeathMemberList();
                for (int i = 0; i < deathMembers.Count; i++)
                {
                    AstarMember deathAlly = deathMembers[i];
                    deathAlly.gameObject.AddComponent<BreathColorEffect>().Init(color);
                }
            }

            
        }
    }
    protected virtual void SetDeactive(int unitId)
    {
        if (m_effectParam.m_breathEffectColor != BreathEffectColor.None)
        {
            UnitBase unitBase = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
            List<AstarMember> aliveMembers = unitBase.GetAliveMemberList();

            for (int i = 0; i < aliveMembers.Count; i++)
            {
                AstarMember ally = aliveMembers[i];

                // GetComponent returns a single component, so each call removes one
                // BreathColorEffect per member.
                Object.Destroy(ally.gameObject.GetComponent<BreathColorEffect>());
            }


            if (unitBase.ArmyType != ArmyType.None)
            {
                List<AstarMember> deathMembers = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetDeathMemberList();
                for (int i = 0; i < deathMembers.Count; i++)
                {
                    AstarMember deathAlly = deathMembers[i];
                    Object.Destroy(deathAlly.gameObject.GetComponent<BreathColorEffect>());
                }
            }
        }
    }




    /// <summary>
    /// A positive count means active and zero means inactive. A negative count is logged as an
    /// error and treated as inactive.
    /// </summary>
    public bool IsActive()
    {
        if (m_multiActiveCount > 0)
        {
            return true;
        }

        if (m_multiActiveCount == 0)
        {
            return false;
        }

        Debug.LogError("IsActive " +m_effectParam.m_talentSkillId);
        return false;
    }

    public PassiveSkillEffectType GetEffectType()
    {
        return m_effectParam.m_effectType;
    }

    public virtual void UnInit()
    {

    }
}
