/*
 * Defines the buffs and debuffs that act on battle units. Most of them change the target's battle
 * calculation info when they start and undo that change when they end. Property buffs derive from
 * BuffPropertyChangeBase and override Add and Reduce. Some register a UnitPropertyChange and keep
 * the returned id so they remove only their own entry. Others add m_param2 to a numeric field and
 * subtract the same amount later. Each "Down" class is an empty subclass of its "Up" class, so the
 * sign of m_param2 sets the direction, and negative values are checked against immunity flags.
 * Over-time HP buffs tick in Update, and control debuffs set states in DelayHit or Add and clear
 * them on Uninit or Reduce.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Tuner.Data;

/// <summary>
/// Flat change applied through AddDefNum. A negative m_param2 is refused when the target reports
/// GetImmuneDefDown, and positive values are never checked.
/// </summary>
public class DefUpDuringNum : BuffPropertyChangeBase
{
    /// <summary>
    /// Id returned by AddDefNum, passed to RemoveDefNum so that only this buff's entry is removed
    /// when several overlap.
    /// </summary>
    int m_propertyId;

    /// <summary>
    /// Stays false when the change was refused, so Reduce does not try to remove an entry that was
    /// never added.
    /// </summary>
    bool m_isAdd;

    public override void Add(UnitBase desTeam)
    {
        // For example, m_param2 = -20 on a target whose GetImmuneDefDown is true removes this
        // buffer from the manager and adds nothing.
        if(m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneDefDown())
        {
            m_buffMgr.RemoveBuffer(m_bufferId);
            return;
        }
        m_isAdd = true;
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddDefNum(new UnitPropertyChange(m_srcTeamId, GetBufferType(),m_bufferParam.m_param2,m_bufferParam.m_skillName));
    }

    public override void Reduce(UnitBase desTeam)
    {
        if (m_isAdd == true)
        {
            desTeam.GetUnitBattleCalculateInfo().RemoveDefNum(m_propertyId);
        }
    }
}

/// <summary>
/// Adds no members, so a decrease is simply a negative m_param2 going through the same immunity
/// check in Add.
/// </summary>
public class DefDownDuringNum : DefUpDuringNum
{

}

/// <summary>
/// Percentage change through AddSpellBuffPercentDeltaNew. A negative value is refused and the
/// buffer removed when the target reports GetImmuneSpellAtkDown.
/// </summary>
public class SpellUpDuringPercent : BuffPropertyChangeBase
{
    int m_propertyId;
    bool m_isAdd;

    public override void Add(UnitBase desTeam)
    {
        if (m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneSpellAtkDown())
        {
            // The message is written only when battle debug logging is switched on.
            if (BattleLogMgr.m_battleDebugLog)
            {
                BattleLogMgr.Log("免疫法攻降低");
            }
            m_buffMgr.RemoveBuffer(m_bufferId);
            return;
        }
        m_isAdd = true;
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddSpellBuffPercentDeltaNew(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2, m_bufferParam.m_skillName));
    }

    public override void Reduce(UnitBase desTeam)
    {
        if(m_isAdd == true)
        {
            desTeam.GetUnitBattleCalculateInfo().RemoveSpellBuffPercentDeltaNew(m_propertyId);
        }
    }
}
public class SpellDownDuringPercent : SpellUpDuringPercent
{

}

/// <summary>
/// Flat counterpart of SpellUpDuringPercent that uses AddSpellBuffNumDeltaNew. It applies the same
/// GetImmuneSpellAtkDown refusal and removes itself from the manager in the same way.
/// </summary>
public class SpellUpDuringNum : BuffPropertyChangeBase
{
    int m_propertyId;

    bool m_isAdd;
    public override void Add(UnitBase desTeam)
    {
        if (m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneSpellAtkDown())
        {
            if(BattleLogMgr.m_battleDebugLog)
            {
                BattleLogMgr.Log("免疫法攻降低");
            }
            m_buffMgr.RemoveBuffer(m_bufferId);
            return;
        }
        m_isAdd = true;
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddSpellBuffNumDeltaNew(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2, m_bufferParam.m_skillName));
    }
    public override void Reduce(UnitBase desTeam)
    {
        if (m_isAdd == true)
        {
            desTeam.GetUnitBattleCalculateInfo().RemoveSpellBuffNumDeltaNew(m_propertyId);
        }
    }
}
public class SpellDownDuringNum : SpellUpDuringNum
{

}
/// <summary>
/// Percentage change through AddSpellDefPercent. When a negative value meets GetImmuneSpellDefDown,
/// Add only returns and does not remove the buffer from the manager.
/// </summary>
public class SpellDefUpDuringPercent : BuffPropertyChangeBase
{
    int m_propertyId;
    bool m_isAdd = true;
    public override void Add(UnitBase desTeam)
    {
        if (m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneSpellDefDown())
        {
            return;
        }
        m_isAdd = true;
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddSpellDefPercent(new UnitPropertyChange(m_srcTeamId,GetBufferType(),m_bufferParam.m_param2,m_bufferParam.m_skillName));
    }
    public override void Reduce(UnitBase desTeam)
    {
        if (m_isAdd == true)
        {
            desTeam.GetUnitBattleCalculateInfo().RemoveSpellDefPercent(m_propertyId);
        }
    }
}

/// <summary>
/// No immunity check: Add always registers the change and Reduce always removes it by the stored
/// id.
/// </summary>
public class AddSpellCriticalHitRatePercent : BuffPropertyChangeBase
{
    int m_propertyId;
    public override void Add(UnitBase desTeam)
    {
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddSpellCriticalHitRate(new UnitPropertyChange(m_srcTeamId,GetBufferType(), m_bufferParam.m_param2,m_bufferParam.m_skillName));
    }
    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().RemoveSpellCriticalHitRate(m_propertyId);
    }
}

public class ReduceSpellCriticalHitRatePercent : AddSpellCriticalHitRatePercent
{

}

public class SpellDefDownDuringPercent : SpellDefUpDuringPercent
{


}

/// <summary>
/// Flat change through AddSpellDefNum. A negative value on a target immune to spell defence
/// reduction is skipped without removing the buffer, and m_isAdd stays false.
/// </summary>
public class SpellDefUpDuringNum : BuffPropertyChangeBase
{
    int m_propertyId;
    bool m_isAdd;
    public override void Add(UnitBase desTeam)
    {
        if (m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneSpellDefDown())
        {
            return;
        }
        m_isAdd = true;
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddSpellDefNum(new UnitPropertyChange(m_srcTeamId, GetBufferType(),m_bufferParam.m_param2,m_bufferParam.m_skillName));
    }
    public override void Reduce(UnitBase desTeam)
    {
        if (m_isAdd == true)
        {
            desTeam.GetUnitBattleCalculateInfo().RemoveSpellDefNum(m_propertyId);
        }
    }
}

public class SpellDefDownDuringNum : SpellDefUpDuringNum
{

}

/// <summary>
/// Adds m_param2 straight to AtkDistancePercent and subtracts the same value in Reduce. Overlapping
/// buffs combine by plain addition: two buffs of 10 give +20, and ending one leaves +10.
/// </summary>
public class AtkDistanceAddPercent : BuffPropertyChangeBase
{
    public override void Add(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().AtkDistancePercent += m_bufferParam.m_param2;
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().AtkDistancePercent -= m_bufferParam.m_param2;
    }
}

/// <summary>
/// Same plain add-and-subtract scheme as AtkDistanceAddPercent, applied to AtkDistanceBuffNum.
/// </summary>
public class AtkDistanceAddNum : BuffPropertyChangeBase
{
    public override void Add(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().AtkDistanceBuffNum += m_bufferParam.m_param2;
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().AtkDistanceBuffNum -= m_bufferParam.m_param2;
    }
}


public class AtkDistanceReducePercent : AtkDistanceAddPercent
{

}

public class AtkDistanceReduceNum : AtkDistanceAddNum
{

}

/// <summary>
/// Adds m_param2 to AtkSpeedBuffPercent unless the value is negative and the target reports
/// GetImmuneAtkSpeedDown. m_isAdd records whether the amount must be subtracted again.
/// </summary>
public class AtkSpeedUpDuring : BuffPropertyChangeBase
{
    bool m_isAdd;
    public override void Add(UnitBase desTeam)
    {
        if (m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneAtkSpeedDown())
        {
            return;
        }
        m_isAdd = true;
        desTeam.GetUnitBattleCalculateInfo().AtkSpeedBuffPercent += m_bufferParam.m_param2;

        // Writes the unit id, the amount and the skill name on every application, independent of
        // the battle debug flag.
        Debug.Log("unitId : " + desTeam.UnitId + ">>>>>>>> AtkSpeedBuffPercent : " + m_bufferParam.m_param2+ " skillname : "+ m_bufferParam.m_skillName);
    }

    public override void Reduce(UnitBase desTeam)
    {
        if (m_isAdd == true)
        {
            desTeam.GetUnitBattleCalculateInfo().AtkSpeedBuffPercent -= m_bufferParam.m_param2;
            // Logs the negated amount, which is the change this removal makes to
            // AtkSpeedBuffPercent.
            Debug.Log("unitId : " + desTeam.UnitId + ">>>>>>>> Reduce : " + (-m_bufferParam.m_param2) + " skillname : " + m_bufferParam.m_skillName);
        }
    }
}

public class AtkSpeedDownDuring : AtkSpeedUpDuring
{

}

/// <summary>
/// Adds m_param2 to MoveSpeedBuffPercent, with the same negative-value immunity check
/// (GetImmuneMoveSpeedDown) and m_isAdd guard as AtkSpeedUpDuring.
/// </summary>
public class MoveSpeedUpDuring : BuffPropertyChangeBase
{
    bool m_isAdd;
    public override void Add(UnitBase desTeam)
    {
        if (m_bufferParam.m_param2 < 0 && desTeam.GetUnitBattleCalculateInfo().GetImmuneMoveSpeedDown())
        {
            return;
        }
        m_isAdd = true;
        desTeam.GetUnitBattleCalculateInfo().MoveSpeedBuffPercent += m_bufferParam.m_param2;
    }

    public override void Reduce(UnitBase desTeam)
    {
        if (m_isAdd == true)
        {
            desTeam.GetUnitBattleCalculateInfo().MoveSpeedBuffPercent -= m_bufferParam.m_param2;
        }
    }
}

public class MoveSpeedDownDuring : MoveSpeedUpDuring
{

}

/// <summary>
/// Adds m_param2 to DodgeRatePercent and subtracts it in Reduce, with no immunity check, so a
/// negative value always applies.
/// </summary>
public class DodgeRateUpDuringPercent : BuffPropertyChangeBase
{
    public override void Add(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().DodgeRatePercent += m_bufferParam.m_param2;
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().DodgeRatePercent -= m_bufferParam.m_param2;
    }
}

public class DodgeRateDownDuringPercent : DodgeRateUpDuringPercent
{

}

/// <summary>
/// Registers a crit-rate change through AddCriticalHitRate and removes it by id. There is no
/// immunity check.
/// </summary>
public class CriticalHitRateUpDuringPercent : BuffPropertyChangeBase
{
    int m_propertyId;
    public override void Add(UnitBase desTeam)
    {
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddCriticalHitRate(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2,m_bufferParam.m_skillName));
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().RemoveCriticalHitRate(m_propertyId);
    }
}

public class CriticalHitRateDownDuringPercent : CriticalHitRateUpDuringPercent
{

}

/// <summary>
/// Adds m_param2 to HitRatePercent and subtracts it again in Reduce.
/// </summary>
public class HitRateUp : BuffPropertyChangeBase
{
    public override void Add(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().HitRatePercent += m_bufferParam.m_param2;
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().HitRatePercent -= m_bufferParam.m_param2;
    }
}

/// <summary>
/// Registers a change through AddCritialAddValuePercent and removes exactly that entry by the
/// stored id.
/// </summary>
public class CriticalHitBaseUp : BuffPropertyChangeBase
{
    int m_propertyId;
    public override void Add(UnitBase desTeam)
    {
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddCritialAddValuePercent(new UnitPropertyChange(m_srcTeamId, GetBufferType(), m_bufferParam.m_param2,m_bufferParam.m_skillName));
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().RemoveCritialAddValuePercent(m_propertyId);
    }
}

/// <summary>
/// HP change over time, sized as a fraction of the target's TotalHp. A positive m_param2 heals and
/// a negative one damages. The amount is fixed once in Init, and Update applies it about once per
/// second.
/// </summary>
public class HPUpDuringPercent : BufferBase
{
    protected bool isHPUp;
    protected bool isHPDown;

    /// <summary>
    /// m_currTime accumulates frame deltas and m_timeSpan is the tick interval, set to 1 second in
    /// Init.
    /// </summary>
    float m_currTime;
    float m_timeSpan;

    UnitBase srcTeam;
    UnitBase desTeam;

    int m_deltaHP;

    protected int m_effectID;

    public override void Init(int srcTeamId, int desTeamId,BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        isHPUp = false;
        isHPDown = false;
        m_currTime = 0;
        m_timeSpan = 1f;
        srcTeam = null;
        desTeam = null;
        m_deltaHP = 0;
        m_effectID = 0;

        srcTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
        desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        // Computed once from TotalHp at Init. For example, TotalHp 1000 with m_param2 0.05 gives
        // 50 per tick, and -0.05 gives -50. Later TotalHp changes do not alter it.
        m_deltaHP =(int)( desTeam.GetUnitBattleCalculateInfo().TotalHp*m_bufferParam.m_param2);
        Debug.Log(desTeam+"  "+m_deltaHP);
        if(m_bufferParam.m_param2 < 0)
        {
            isHPDown = true;
            // Shrinks damage by the target's ReduceRealDamagePercent. For example, -50 with 0.2
            // gives (int)(-50 * 0.8) = -40, and the cast truncates toward zero.
            m_deltaHP = (int)(m_deltaHP * (1.0f - desTeam.GetUnitBattleCalculateInfo().ReduceRealDamagePercent));
            Debug.Log(">> 减少真实伤害百分比   "+ desTeam.GetUnitBattleCalculateInfo().ReduceRealDamagePercent);
            // Plays the resist effect on the target only when some reduction actually applies.
            if(desTeam.GetUnitBattleCalculateInfo().ReduceRealDamagePercent>0)
            {
                string prefabPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath("Eff_DiKang_Debuff_01");
                m_battleModule.GetEffectMgr().PlayContinueEffect(desTeam.UnitId, prefabPath, 1, true, false);
            }
        }
        else
        {
            isHPUp = true;
        }
    }

    public override void Update(float delta)
    {
        base.Update(delta);
        m_currTime += delta;
        // A tick fires once more than m_timeSpan has built up. Resetting to 0 throws away the
        // overshoot, so for example 1.05 s leaves nothing over for the next tick.
        if(m_currTime>m_timeSpan)
        {
            m_currTime = 0;
            if (isHPUp)
            {
                // Scaled by the source's CureEffectPercent read at each tick. For example, 50 with
                // 0.3 gives 65. Critical is always passed as false.
                int num = (int)(m_deltaHP * (1.0f + srcTeam.GetUnitBattleCalculateInfo().CureEffectPercent));
                m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcTeamId,DesTeamId,num, false,m_bufferParam.m_skillName);
            }
            else if (isHPDown)
            {
                // m_deltaHP is negative here, so it is negated to a positive hurt amount.
                m_battleModule.GetAtkCalculator().SkillHurtAndShow(m_srcTeamId, DesTeamId, false, -m_deltaHP, false,false, m_bufferParam.m_skillName);
            }
        }
        
    }

    public override void Uninit()
    {
        base.Uninit();
    }
}

/// <summary>
/// Adds a continuous burning effect only when the buff damages. For a healing value m_effectID
/// stays 0, and that 0 is what Uninit passes to StopPlay3dEffect.
/// </summary>
public class HpDownDuringPercentBurning : HPUpDuringPercent
{
    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        if (isHPDown)
        {
            m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_burningEffect, 600, true, false);
        }
    }
    public override void Uninit()
    {
        base.Uninit();
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);
    }
}

/// <summary>
/// Flat HP change over time. Each tick combines a calculated skill cure or hurt based on m_param3
/// with the flat m_param2. Ticks follow the base class's m_accTime rather than a local timer.
/// </summary>
public class HPUpDuringNum : BufferBase
{
    protected bool isHPUp;
    protected bool isHPDown;

    float m_currTime;

    UnitBase srcTeam;
    UnitBase desTeam;

    int m_deltaHP;

    protected int m_effectID;

    /// <summary>
    /// Next whole-second mark of m_accTime at which a tick fires. It starts at 1 and goes up by one
    /// per tick.
    /// </summary>
    protected int timeCnt = 1;

    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        isHPUp = false;
        isHPDown = false;
        m_currTime = 0;
        srcTeam = null;
        desTeam = null;
        m_deltaHP = 0;
        m_effectID = 0;
        timeCnt = 1;

        srcTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
        desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        // The cast truncates m_param2, so for example -12.7 becomes -12.
        m_deltaHP = (int)m_bufferParam.m_param2;
        if (m_bufferParam.m_param2 < 0)
        {
            isHPDown = true;
        }
        else
        {
            isHPUp = true;
        }

    }

    public override void Update(float delta)
    {
        base.Update(delta);
        m_currTime += delta;
        // Only one tick fires per Update. If m_accTime jumps from 0.9 to 2.1, this frame ticks and
        // sets timeCnt to 2, and the next frame ticks again because 2.1 >= 2, so no mark is lost.
        if (m_accTime >= timeCnt)
        {
            timeCnt++;
            if (isHPUp)
            {
                bool criticalHit = false;
                // The calculator may set criticalHit, which is then shown with the heal. The flat
                // m_deltaHP is added on top of the calculated amount.
                int num = (int)m_battleModule.GetAtkCalculator().CalculateSkillCureMaybeChangeData(srcTeam, desTeam, m_bufferParam.m_param3,ref criticalHit);
                num = num+m_deltaHP;
                m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcTeamId, DesTeamId, num, criticalHit, m_bufferParam.m_skillName);
            }
            else if (isHPDown)
            {
                bool criticalHit = false;
                bool isShield = false;
                int num = (int)m_battleModule.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(srcTeam, desTeam, m_bufferParam.m_param3,ref criticalHit,ref isShield);
                // Adds the size of the negative flat amount. For example, a calculated 30 with
                // m_param2 = -20 gives 50.
                num = num +(- m_deltaHP);
                // The critical flag is cleared after the calculation, so tick damage is never
                // shown as critical. The shield flag from the calculation is still passed on.
                criticalHit = false;
                
                m_battleModule.GetAtkCalculator().SkillHurtAndShow(m_srcTeamId, DesTeamId, false, num, criticalHit, isShield,
                     m_bufferParam.m_skillName);
            }
        }
        
    }

    public override void Uninit()
    {
        base.Uninit();
    }
}

/// <summary>
/// Same as HPUpDuringNum, with a continuous poison effect played only for damaging values and
/// stopped in Uninit.
/// </summary>
public class HpDownDuringNumPoison : HPUpDuringNum
{
    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        if (isHPDown)
        {
            m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_poisonEffect, 600, true, false);
        }
    }
    public override void Uninit()
    {
        base.Uninit();
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);
    }
}

/// <summary>
/// Registers a CureEffectPercent change and manages its own icon instead of using SetIcon and
/// RemoveIcon. The icon key is m_skillId * 1000 + buffer type: skill 12 with type 7 gives 12007. A
/// buff_icon of "null" in the buff table means no icon is shown.
/// </summary>
public class CureEffectDown : BuffPropertyChangeBase
{
    int m_propertyId;
    public override void Add(UnitBase desTeam)
    {
        m_propertyId = desTeam.GetUnitBattleCalculateInfo().AddCureEffectPercent(new UnitPropertyChange(m_srcTeamId, GetBufferType(),m_bufferParam.m_param2,m_bufferParam.m_skillName));
        // The icon is shown only when the registration returned a positive id.
        if(m_propertyId>0)
        {
            TDStruct.buff buffTable = TDRoot.getTable("buff").GetStruct<TDStruct.buff>(m_bufferParam.m_bufferType);
            if (buffTable.buff_icon != "null")
            {
                m_battleModule.GetBattleUIMgr().GetBattleIconMgr().OnBuffIcon(DesTeamId, true, m_bufferParam.m_skillId * 1000 + (int)GetBufferType(), buffTable.buff_icon);
            }
        }
    }

    public override void Reduce(UnitBase desTeam)
    {
        // The change is removed by id unconditionally. The icon is hidden only under the same
        // positive-id and table checks that showed it in Add.
        desTeam.GetUnitBattleCalculateInfo().RemoveCureEffectPercent(m_propertyId);

        if (m_propertyId > 0)
        {
            TDStruct.buff buffTable = TDRoot.getTable("buff").GetStruct<TDStruct.buff>(m_bufferParam.m_bufferType);
            if (buffTable.buff_icon != "null")
            {
                m_battleModule.GetBattleUIMgr().GetBattleIconMgr().OnBuffIcon(DesTeamId, false, m_bufferParam.m_skillId * 1000 + (int)GetBufferType(), buffTable.buff_icon);
            }
        }
    }

    /// <summary>
    /// Left empty because the icon is shown and hidden in Add and Reduce.
    /// </summary>
    public override void SetIcon()
    {
        
    }

    public override void RemoveIcon()
    {
        
    }
}


public class CureEffectUp : CureEffectDown
{

}

/// <summary>
/// Base for debuffs applied when the hit lands. DelayHit looks up the target and calls Add, and
/// Uninit calls Reduce on the target before the base Uninit. Subclasses only override Add and
/// Reduce.
/// </summary>
public class DeBuffBase : BufferBase
{
    public override void DelayHit()
    {
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        UnitBase srcTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);

        Add(desTeam);
    }

    public override void Uninit()
    {
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        Reduce(desTeam);
        base.Uninit();
    }

    public virtual void Add(UnitBase desTeam)
    {

    }
    public virtual void Reduce(UnitBase desTeam)
    {

    }
}

/// <summary>
/// Sets a skill silence (last argument false) and plays the silence effect. Reduce clears both by
/// their stored ids.
/// </summary>
public class Silence : DeBuffBase
{
    int m_effectID;
    int m_id;
    public override void Add(UnitBase desTeam)
    {
        m_id =  desTeam.GetUnitBattleCalculateInfo().SetSkillSlient(m_srcTeamId, TraceSrc.Skill, m_bufferParam.m_skillName,false);
        m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_silentEffect, 600, true, false);
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().RemoveSkillSlient(m_id);
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);
    }
}

/// <summary>
/// Taunt applied on hit. The target is pointed at the source, and only if SetTauntState returns a
/// positive id is the target also silenced, with the effect and icon shown. While the taunt is
/// active, the source's death ends every buffer it created.
/// </summary>
public class Taunt : BufferBase
{
    int m_effectID;

    UnitBase srcTeam;

    int m_slientId;

    int m_tauntId;

    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        srcTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
    }

    public override void DelayHit()
    {
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        m_tauntId = desTeam.GetUnitBattleCalculateInfo().SetTauntState(m_srcTeamId, m_srcTeamId);

        if(m_tauntId>0)
        {
            m_slientId = desTeam.GetUnitBattleCalculateInfo().SetSkillSlient(m_srcTeamId, TraceSrc.Skill, m_bufferParam.m_skillName, true);
            m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_tauntEffect, 600, true, false);
            base.SetIcon();
        }
    }

    public override void Update(float delta)
    {
        base.Update(delta);
        // Each Update checks the source. Once it is dead, every buffer in the manager whose
        // SrcTeamId matches it is removed, including this taunt.
        if (srcTeam.IsDeath())
        {
            List<BufferBase> bufferList = m_battleModule.GetBufferMgr().GetBufferList();
            for(int i = 0; i < bufferList.Count; i++)
            {
                BufferBase tempBuff = bufferList[i];
                if (tempBuff.SrcTeamId == m_srcTeamId)
                {
                    m_battleModule.GetBufferMgr().RemoveBuffer(tempBuff.m_bufferId);
                }
            }
        }
    }

    /// <summary>
    /// The icon is removed only when m_tauntId is positive, matching the condition under which
    /// DelayHit showed it.
    /// </summary>
    public override void Uninit()
    {
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        desTeam.GetUnitBattleCalculateInfo().RemoveTauntState(m_tauntId);
        desTeam.GetUnitBattleCalculateInfo().RemoveSkillSlient(m_slientId);
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);

        if(m_tauntId > 0)
        {
            base.RemoveIcon();
        }
        base.Uninit();
    }

    /// <summary>
    /// Left empty because DelayHit and Uninit call base.SetIcon and base.RemoveIcon directly under
    /// their own conditions.
    /// </summary>
    public override void SetIcon()
    {

    }

    public override void RemoveIcon()
    {

    }
}

/// <summary>
/// Applies a silence and a stun. When SetIsStun returns 0, Add calls Uninit at once, which runs
/// Reduce to clear the silence and then the base Uninit, and returns before the stun effect is
/// played.
/// </summary>
public class Stun : DeBuffBase
{
    int m_effectID;
    int m_slientId;

    int m_stunId;
    public override void Add(UnitBase desTeam)
    {
        m_slientId = desTeam.GetUnitBattleCalculateInfo().SetSkillSlient(m_srcTeamId, TraceSrc.Skill, m_bufferParam.m_skillName,false);
        m_stunId = desTeam.GetUnitBattleCalculateInfo().SetIsStun();
        if(m_stunId==0)
        {
            Uninit();
            return;
        }
        m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_stunEffect, 600, true, false);
    }

    public override void Reduce(UnitBase desTeam)
    {
        desTeam.GetUnitBattleCalculateInfo().RemoveSkillSlient(m_slientId);
        desTeam.GetUnitBattleCalculateInfo().RemoveStun(m_stunId);
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);
    }
}

/// <summary>
/// Sets the imprison state. The standard effect, an optional second effect and the icon are shown
/// only if GetIsImprision is true after the call. Reduce cleans up only when a nonzero id was
/// returned.
/// </summary>
public class Imprison : DeBuffBase
{
    int m_effectID;
    int m_imprisonId;
    int m_effect2Id;

    public override void Add(UnitBase desTeam)
    {
        m_imprisonId = desTeam.GetUnitBattleCalculateInfo().SetIsImprision();
        if( desTeam.GetUnitBattleCalculateInfo().GetIsImprision())
        {
            string currEffName = m_bufferParam.m_paramNew;
            m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_imprisonEffect, 600, true, false);

            if(!String.IsNullOrEmpty(currEffName))
            {
               // The effect name comes from m_paramNew and is placed under "/assets/effect/". An
               // empty or null name plays no second effect, and m_effect2Id then stays 0.
               string currEff = "/assets/effect/" + currEffName ;
               m_effect2Id = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, currEff, 600, true, false);
            }
            base.SetIcon();
        }
    }

    public override void SetIcon()
    {
        
    }

    public override void Reduce(UnitBase desTeam)
    {
        if(m_imprisonId !=0)
        {
            base.RemoveIcon();
            desTeam.GetUnitBattleCalculateInfo().RemoveImprsion(m_imprisonId);
            m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);
            m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effect2Id);
        }
    }

    public override void RemoveIcon()
    {
        
    }
}

/// <summary>
/// Applies the imprison state through SetIsImprision with its own effect, and increments
/// ConstructionNum on the target. Uninit calls the base Uninit first, then removes the state, stops
/// the effect and decrements the counter, so each DelayHit is balanced.
/// </summary>
public class Construction : BufferBase
{
    int m_effectID;
    int m_id;

    public override void DelayHit()
    {
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        m_id = desTeam.GetUnitBattleCalculateInfo().SetIsImprision();
        m_effectID = m_battleModule.GetEffectMgr().PlayContinueEffect(DesTeamId, EffectConfig.m_constructionEffect, 600, true, false);
        desTeam.GetUnitBattleCalculateInfo().ConstructionNum++;
        Debug.Log("Construction true " + desTeam.UnitId);
    }

    public override void Uninit()
    {
        base.Uninit();
        Debug.Log("Construction false " + DesTeamId);
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        desTeam.GetUnitBattleCalculateInfo().RemoveImprsion(m_id);
        m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectID);
        desTeam.GetUnitBattleCalculateInfo().ConstructionNum--;
    }
}

/// <summary>
/// Acts only once, in Init. m_param1 is truncated to an int count and passed to
/// ClearDebuffAndBadPassiveEffect. Uninit is not overridden, so nothing is undone when the buffer
/// ends.
/// </summary>
public class ClearDeBuff : BufferBase
{
    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        int num = (int)m_bufferParam.m_param1;
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);

        desTeam.ClearDebuffAndBadPassiveEffect(num);
    }
}

/// <summary>
/// Mirror of ClearDeBuff. Init passes the truncated m_param1 to ClearBuffAndGoodPassiveEffect.
/// </summary>
public class ClearBuff : BufferBase
{
    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        int num = (int)m_bufferParam.m_param1;
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        desTeam.ClearBuffAndGoodPassiveEffect(num);
    }
}

//免疫debuff
public class ImmuneDebuff : BufferBase
{
    /// <summary>
    /// Turns the target's debuff-immunity flag on in Init, and Uninit turns it off again after the
    /// base Uninit.
    /// </summary>
    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        desTeam.GetUnitBattleCalculateInfo().SetImmuneDebuff(true);
    }

    public override void Uninit()
    {
        base.Uninit();
        UnitBase desTeam = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(DesTeamId);
        desTeam.GetUnitBattleCalculateInfo().SetImmuneDebuff(false);
    }
}
