using System.Collections.Generic;

/// <summary>
/// Base for the effects that change the target's stats while active: each activation applies
/// Change(info, true) and each deactivation undoes the latest one with Change(info, false), so
/// activations stack. Nothing is applied to a unit that is immune to the change.
/// </summary>
public abstract class PassiveSkillEffectStatChange : PassiveSkillEffectBase
{
    /// <summary>
    /// The ids of the changes added, latest on top, for the stats that are kept by id.
    /// </summary>
    protected Stack<int> m_propertyIds = new Stack<int>();
    private Stack<bool> m_applied = new Stack<bool>();

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBattleCalculateInfo info = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo();
        bool apply = !IsImmune(info);
        m_applied.Push(apply);
        if (apply)
        {
            Change(info, true);
        }
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        if (m_applied.Count > 0 && m_applied.Pop())
        {
            Change(m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo(), false);
        }
    }

    protected abstract void Change(UnitBattleCalculateInfo info, bool isAdd);

    protected virtual bool IsImmune(UnitBattleCalculateInfo info)
    {
        return false;
    }

    /// <summary>
    /// value1 when adding, -value1 when taking it back.
    /// </summary>
    protected float Value(bool isAdd)
    {
        return isAdd ? m_effectParam.m_value1 : -m_effectParam.m_value1;
    }

    protected UnitPropertyChange NewChange()
    {
        return new UnitPropertyChange(m_srcUnitIndex, GetEffectType(), m_effectParam.m_value1, m_effectParam.m_talentSkillName);
    }

    protected bool IsPercent()
    {
        return m_effectParam.m_numType1 == EffectNumType.Percent;
    }
}
