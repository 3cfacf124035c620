/*
 * Computes damage and healing numbers between two battle units and then applies them to hit
 * points, shields and event listeners. The Calculate methods turn attacker and defender stats into
 * a single number: level difference, defense reduction, back attack, critical, resist, flat and
 * percent modifiers, then clamps. The AndShow methods take a number plus two unit ids, pass parts
 * of the hit to other units, let shields absorb damage, set HP, record history and dispatch
 * floating-text and battle events. Every step shares one debug string, m_debugAtkLog, and unit
 * lookup goes through the battle module, so Init must run before any AndShow method or armor-buff
 * counter. Random rolls come from LogicRandom.
 */
using System.Collections.Generic;
using UnityEngine;
public class AtkCalculator
{
    /// <summary>
    /// 计算伤害公式中的护甲除数系数
    /// </summary>
    const int m_param = 50;

    /// <summary>
    /// 战斗模块指针
    /// </summary>
    ModuleAstarBattle m_battleModule;

    /// <summary>
    /// 攻击计算过程日志
    /// </summary>
    public string m_debugAtkLog;

    /// <summary>
    /// 构造函数
    /// </summary>
    public AtkCalculator()
    {
    }

    /// <summary>
    /// 初始化战斗模块指针
    /// </summary>
    /// <param name="battleModule"></param>
    public void Init(ModuleAstarBattle battleModule)
    {
        // Must run before any method that looks up units by id. The constructor leaves this field
        // unset, so those methods cannot resolve units until it is assigned.
        m_battleModule = battleModule;
    }

    /// <summary>
    /// 计算普通防御系数的上限
    /// </summary>
    /// <param name="desUnit"></param>
    /// <returns></returns>
    public static float CalculateDefExemptMax(UnitBase desUnit)
    {
        // Default physical reduction cap, used when the level row below reports Lv 0.
        float defMax = 0.85f;

        // Reads the leader_coin row keyed by the defender's level. Only a row whose Lv is nonzero
        // replaces the default, so a level with no configured row keeps 0.85.
        TDStruct.leader_coin leader_coinSt = Tuner.Data.TDRoot.getTable("leader_coin").GetStruct<TDStruct.leader_coin>(desUnit.Level);
        if (leader_coinSt.Lv != 0)
        {
            defMax = leader_coinSt.DefenseLimit;
        }

        return defMax;
    }

    /// <summary>
    /// 技能攻击伤害减免上限
    /// </summary>
    /// <param name="desUnit"></param>
    /// <returns></returns>
    public static float CalculateSkillDefExemptMax(UnitBase desUnit)
    {
        // Fixed cap shared by the active and passive spell paths. It ignores the unit and sits
        // above the 0.85 physical default.
        float defMax = 0.9f;

        return defMax;
    }


    /// <summary>
    /// 计算闪避
    /// </summary>
    /// <returns></returns>
    public bool CalculateMiss(UnitBase srcUnit, UnitBase desUnit)
    {
        // The returned flag ends up true only when the roll lands at or under the dodge rate. It
        // is false when the attacker ignores dodging or the roll exceeds the rate.
        bool isHit = true;

        if(srcUnit.GetUnitBattleCalculateInfo().GetIgnoreMiss())
        {
            isHit = false;
        }
        else
        {
            float rand = LogicRandom.RandomRate();
            // Net dodge chance is the defender's dodge minus the attacker's hit. For example,
            // dodge 0.3 and hit 0.1 give 0.2. A hit rate above the dodge rate makes this negative.
            float rate = desUnit.GetUnitBattleCalculateInfo().DodgeRate - srcUnit.GetUnitBattleCalculateInfo().HitRate;
            // Caps the chance at 0.7 from above only. A dodge of 0.9 with hit 0.1 gives 0.8, which
            // becomes 0.7. Negative values pass through unchanged.
            rate = (rate > 0.7f) ? 0.7f : rate;
            if(rand > rate)
            {
                isHit = false;
            }
        }
        return isHit;
    }

    /// <summary>
    /// armor buff计算 --- 递归函数，每调用一次减少1次buff次数，直到0
    /// </summary>
    public void handleBuffsAttack(UnitBase srcUnit, UnitBase desUnit, int armorBuffNum, string reasonStr)
    {

        // 如果用完了buff次数
        if (armorBuffNum == 0)
        {
            // Runs only when the caller's decrement has just taken the armor-buff count to zero.
            // Any other count does nothing, so the counterattack happens once, on the last charge.
            m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("armorBuff为0\n");
            bool isCirtical = false;
            bool isBackAttack = false;
            // This re-enters CalculateCommonAttackMaybeChangeData with the unit pair reversed, so
            // the defender's stats are used against the attacker. The normal formula runs unless
            // the attacker itself has an armor buff left.
            // The nested call also resets m_debugAtkLog, so the caller's log text is lost. The
            // result is applied by AttackAndShow with source and target ids swapped.
            int atkNum = (int)CalculateCommonAttackMaybeChangeData(desUnit, srcUnit, ref isBackAttack, ref isCirtical, reasonStr, false, 1f);
            // The original attacker is the one receiving the counterattack, so it is the one
            // marked as attacked.
            srcUnit.BeAttacked();
            bool isMiss = false;
            AttackAndShow(desUnit.UnitId, srcUnit.UnitId, isMiss, atkNum, isBackAttack, isCirtical, reasonStr);
        }
    }

    /// <summary>
    /// 计算armor buff, 输入新的防守方，会不会有连锁反应
    /// </summary>
    private bool checkArmorBuffs(UnitBase srcTeam, UnitBase desTeam, string resonStr)
    {

        // Reports whether this hit was taken by an armor-buff charge. The caller uses a true
        // result to skip the whole damage formula and return 0.
        bool getArmorBuff = false;

        // 如果防守方有armorbuff
        if (desTeam.GetUnitBattleCalculateInfo().ArmorBuffOne > 0)
        {
            getArmorBuff = true;
            m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("有armorBuff\n");
            // The decrement comes before the call, so the counter fires when the last charge is
            // used. For example, with ArmorBuffOne at 2, the first hit leaves 1 and no counter,
            // and the second leaves 0 and triggers the counterattack.
            desTeam.GetUnitBattleCalculateInfo().ArmorBuffOne--;
            handleBuffsAttack(srcTeam, desTeam, desTeam.GetUnitBattleCalculateInfo().ArmorBuffOne, resonStr); // armor 反击，只有普攻有反击效果
        }

        return getArmorBuff;
    }

    /// <summary>
    /// 计算普通攻击造成的伤害数值
    /// </summary>
    public float CalculateCommonAttackMaybeChangeData(UnitBase srcUnit, UnitBase desUnit, ref bool isBackAttack, ref bool isCirtical, string resonStr, bool isSpellAtk=false, float spellK=1)
    {
        BeforeCalculateHurtEvt beforeHurtEvt = new BeforeCalculateHurtEvt();
        beforeHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
        // Dispatched before the armor-buff check, so listeners run even for a hit that a buff
        // charge absorbs. Event 19 at the end is also dispatched on every path.
        SingletonMgr.GetEventMgr().DispatchEvent(18, beforeHurtEvt);

        float commonHurtNum = 0;
        // Clears the log only after the before-event, so anything listeners appended to it during
        // dispatch is discarded.
        m_debugAtkLog = null;

        // When an armor-buff charge absorbs the hit, every branch below is skipped. commonHurtNum
        // stays 0 and isBackAttack and isCirtical are left as the caller passed them.
        if (!checkArmorBuffs(srcUnit, desUnit, resonStr)) {
            m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("无armorBuff\n");
            // 主将必杀
            if (srcUnit.GetUnitBattleCalculateInfo().IsKillTarget && desUnit.GetUnitBattleCalculateInfo().GetHpPercent() <= srcUnit.GetUnitBattleCalculateInfo().KillTargetHpPercent)
            {
                // The execute case deals the target's current Hp exactly. It skips the level,
                // defense, back-attack and critical steps, every clamp, and back-attack events 22
                // and 23.
                commonHurtNum = desUnit.GetUnitBattleCalculateInfo().Hp;
                m_debugAtkLog += "killTarget\n";
            }
            else
            {
                //背后伤害
                float dotNum = Vector3.Dot(srcUnit.LogicDir, desUnit.LogicDir);
                // A positive dot product means the two units face roughly the same way, with the
                // attacker behind the defender. Perpendicular or opposed facings count as a
                // frontal hit.
                if (dotNum > 0)
                {
                    isBackAttack = true;
                }
                else
                {
                    isBackAttack = false;
                }

                if (isBackAttack)
                {
                    BeforeCalculateHurtEvt backHurtEvt = new BeforeCalculateHurtEvt();
                    backHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
                    // Back-attack listeners are told before any damage math runs. The matching
                    // event 23 is sent only after the final number is computed.
                    SingletonMgr.GetEventMgr().DispatchEvent(22, backHurtEvt);
                }

                // Each level of difference shifts damage by 2%, and the clamp limits that to plus
                // or minus 10%. A level 20 attacker against a level 12 defender gives 8, which is
                // clamped to 5, for a factor of 1.10.
                int levelDelta = srcUnit.Level - desUnit.Level;
                if (levelDelta > 5)
                {
                    levelDelta = 5;
                }
                else if (levelDelta < -5)
                {
                    levelDelta = -5;
                }

                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += "levelDelta = srcTeam.Level - desTeam.Level\n";
                    m_debugAtkLog += "srcTeam.Level " + srcUnit.Level + " desTeam.Level " + desUnit.Level + "\n";
                    m_debugAtkLog += "levelDelta " + levelDelta + "\n";
                }

                float defExempt = 0;
                // A unit with a fixed damage ratio skips the defense formula and uses that ratio
                // directly. It is still clamped to the cap below.
                if (desUnit.UseFixedDamageRatio())
                {
                    defExempt = desUnit.GetFixedDamageRatio();
                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += "defExempt " + defExempt + "\n";
                    }
                }
                else
                {
                    // Flat ignore-defense is subtracted first, then percent ignore-defense is
                    // applied. Def 1200 with ignore 200 and 0.1 gives (1200-200)*0.9 = 900. The
                    // floor of 1 keeps the divisor and the result positive.
                    float desTeamDef = (desUnit.GetUnitBattleCalculateInfo().Def - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetDefNum) * (1 - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetDefPercent);
                    desTeamDef = Mathf.Max(1, desTeamDef);
                    // With Def 1000 at level 10, the reduction is 0.1 + 1000/(1000+500+300), about
                    // 0.656. The 0.1 base means any non-fixed defender reduces physical damage by
                    // at least 10%. The result can exceed the cap, which is applied next.
                    defExempt = 0.1f + (desTeamDef) / (desTeamDef + m_param * desUnit.Level + 300);
                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += "defExempt = 0.1f + desTeam.GetUnitBattleCalculateInfo().Def / (desTeamDef + 50 * desTeam.Level + 300) \n";
                        m_debugAtkLog += "desTeam.GetUnitBattleCalculateInfo().Def " + desUnit.GetUnitBattleCalculateInfo().Def + " desTeam.Level " + desUnit.Level + "\n";
                        m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugDefSource() + "\n";
                        m_debugAtkLog += "defExempt " + defExempt + "\n";
                    }
                }

                // Clamps the reduction to between 0 and the level-based cap. A fixed ratio of 1.2
                // becomes 0.85 by default, and a negative fixed ratio becomes 0.
                float defExemptMaxNum = CalculateDefExemptMax(desUnit);
                if (defExempt > defExemptMaxNum)
                {
                    defExempt = defExemptMaxNum;
                }
                else if (defExempt < 0)
                {
                    defExempt = 0;
                }
                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += "defExempt in 0 and " + defExemptMaxNum + " \n defExempt " + defExempt + "\n";
                }
                
                if(!isSpellAtk)
                {
                    // Attack 2000 against the 0.656 reduction with a level delta of +3 gives
                    // 2000*0.344*1.06, about 730. GetAtk receives the defender's army type, so the
                    // attack value can depend on the target's type.
                    commonHurtNum = srcUnit.GetUnitBattleCalculateInfo().GetAtk(desUnit.ArmyType) * (1 - defExempt) * (1 + levelDelta * 0.02f);
                }
                else
                {
                    // The spell variant swaps in SpellAtk and the caller's multiplier spellK, but
                    // still uses the physical reduction computed above. The counterattack call
                    // passes false, so it takes the first branch.
                    commonHurtNum = srcUnit.GetUnitBattleCalculateInfo().SpellAtk * (1 - defExempt) * (1 + levelDelta * 0.02f) * spellK;
                }

                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += "atkNum = srcTeam.GetUnitBattleCalculateInfo().Atk * (1 - defExempt) * (1 + levelDelta * 0.02f) \n";
                    m_debugAtkLog += "srcTeam.GetUnitBattleCalculateInfo().Atk " + srcUnit.GetUnitBattleCalculateInfo().GetAtk(desUnit.ArmyType) + "\n";
                    m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugAtkSource(desUnit.ArmyType) + "\n";
                    m_debugAtkLog += " atkNum " + commonHurtNum + "\n";
                }

                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += "atkNum in 1 and 9999 \n";
                    m_debugAtkLog += "atkNum " + commonHurtNum + "\n";
                }
                if (isBackAttack)
                {
                    // A back attack doubles the value before the critical roll, so a back-attack
                    // critical stacks both multipliers. For example, 730 becomes 1460 and then
                    // becomes 1460 times the critical multiplier.
                    commonHurtNum *= 2;
                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += "backAttack \n";
                        m_debugAtkLog += "atkNum " + commonHurtNum + "\n";
                    }
                }

                // The roll is an integer scaled to a fraction and compared with <= against the
                // critical rate. The same scaling is used for the cure, resist and spell-critical
                // rolls.
                int randRate = LogicRandom.Random(0, 100);
                float randPercent = randRate / 100.0f;
                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += "srcUnit.GetUnitBattleCalculateInfo().CriticalHitRate " + srcUnit.GetUnitBattleCalculateInfo().CriticalHitRate + "\n";
                    m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugCriticalHitRateSource() + "\n";
                }
                if (randPercent <= srcUnit.GetUnitBattleCalculateInfo().CriticalHitRate)
                {
                    // isCirtical is only ever set to true here. On a non-critical hit the caller's
                    // value is left as passed, so callers start it at false.
                    commonHurtNum *= srcUnit.GetUnitBattleCalculateInfo().CriticalHitAddValvePercent;
                    isCirtical = true;
                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += "critical hit \n";
                        m_debugAtkLog += "atkNum *= srcTeam.GetUnitBattleCalculateInfo().CriticalHitAddValve \n";
                        m_debugAtkLog += "srcTeam.GetUnitBattleCalculateInfo().CriticalHitAddValve " + srcUnit.GetUnitBattleCalculateInfo().CriticalHitAddValvePercent + "\n";
                        m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugCritialAddValuePercentSource() + "\n";
                        m_debugAtkLog += "atkNum " + commonHurtNum + "\n";
                    }

                }

                float scale = 1 + srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddPercent - desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReducePercent;
                // The percent bonus and the percent reduction are combined, then clamped so damage
                // stays between 1% and 199% of the value. Add 0.3 with reduce 0.5 gives 0.8.
                scale = Mathf.Clamp(scale, 0.01f, 1.99f);
                float numSum = srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddNum - desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReduceNum;
                numSum = Mathf.Clamp(numSum, -9999, 9999);
                // The scale is applied, then the flat bonus, then the result is clamped to at
                // least 1. With the values above, 730*0.8 plus (100-300) gives 384.
                commonHurtNum = commonHurtNum * scale + numSum; // 固定数值加成/减免
                commonHurtNum = Mathf.Clamp(commonHurtNum, 1, 99999);
                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += "scale = 1 + srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddPercent - desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReducePercent \n";
                    m_debugAtkLog += "Mathf.Clamp(scale, 0.01f, 1.99f) \n";
                    m_debugAtkLog += "numSum = srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddNum - desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReduceNum \n";
                    m_debugAtkLog += "Mathf.Clamp(numSum, -9999, 9999) \n";
                    m_debugAtkLog += "atkNum = atkNum * scale + numSum \n";
                    m_debugAtkLog += "Mathf.Clamp(atkNum, 1, 99999) \n";

                    m_debugAtkLog += "srcTeam.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddPercent " + srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddPercent + "\n";
                    m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugAtkSideCommonHurtAddPercentSource() + "\n";
                    m_debugAtkLog += "desTeam.GetUnitBattleCalculateInfo().DefSideCommonHurtReducePercent " + desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReducePercent + "\n";
                    m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugDefSideCommonHurtReducePercentSource() + "\n";
                    m_debugAtkLog += "srcTeam.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddNum " + srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddNum + "\n";
                    m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugAtkSideCommonHurtAddNumSource() + "\n";
                    m_debugAtkLog += "desTeam.GetUnitBattleCalculateInfo().DefSideCommonHurtReduceNum " + desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReduceNum + "\n";
                    m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugDefSideCommonHurtReduceNumSource() + "\n";
                    m_debugAtkLog += "atkNum " + commonHurtNum + "\n";
                }

                // The defender's percent reduction is applied and the result truncated to an
                // integer. The following clamp restores a floor of 1, so a 100% reduction still
                // leaves 1 damage on this path.
                commonHurtNum = (int)(commonHurtNum * (1- desUnit.GetUnitBattleCalculateInfo().ReduceCommonHurtPercent));
                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += "atkNum = (int)(atkNum * (1 - desTeam.GetUnitBattleCalculateInfo().ReduceCommonHurtPercent)) \n";
                    m_debugAtkLog += "desTeam.GetUnitBattleCalculateInfo().ReduceCommonHurtPercent " + desUnit.GetUnitBattleCalculateInfo().ReduceCommonHurtPercent + "\n";
                    m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugReduceSpellHurtPercent() + "\n";
                    m_debugAtkLog += "atkNum" + commonHurtNum + "\n";
                }
                commonHurtNum = Mathf.Clamp(commonHurtNum, 1, 99999);
                if (BattleLogMgr.m_battleDebugLog)
                {

                    m_debugAtkLog += "atkNum in 1 and 99999 \n";
                    m_debugAtkLog += "atkNum " + commonHurtNum + "\n";
                }
                if (BattleLogMgr.m_battleDebugLog)
                {
                    BattleLogMgr.Log(MultiLanguageUtil.ConvertLanguage("普攻计算过程 ") + srcUnit.UnitId + "(" + srcUnit.SideId + ") " + srcUnit.LeaderName + "======attack====>>" + desUnit.UnitId + "(" + desUnit.SideId + ") " + desUnit.LeaderName + " commonHurtNum " + commonHurtNum +"\n"+ m_debugAtkLog);
                }

                if (isBackAttack)
                {
                    AfterCalculateHurtEvt backCHurtEvt = new AfterCalculateHurtEvt();
                    backCHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
                    // Closes the back-attack bracket opened by event 22. It is dispatched after
                    // the log is written and before the unconditional event 19.
                    SingletonMgr.GetEventMgr().DispatchEvent(23, backCHurtEvt);
                }
            }
        }

        AfterCalculateHurtEvt afHurtEvt = new AfterCalculateHurtEvt();
        afHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
        SingletonMgr.GetEventMgr().DispatchEvent(19, afHurtEvt);

        return commonHurtNum;
    }

    /// <summary>
    /// 计算被动技能中的普攻
    /// </summary>
    /// <param name="srcUnit"></param>
    /// <param name="desUnit"></param>
    /// <returns></returns>
    public float CalculatePassiveSkillCommonAttack(UnitBase srcUnit, UnitBase desUnit)
    {
        // Simplified physical formula. It has no armor buff, execute, back attack, critical or
        // events, only the level, defense, modifier and clamp steps shared with the common attack.
        // The result is always between 1 and 99999.
        int levelDelta = srcUnit.Level - desUnit.Level;
        if (levelDelta > 5)
        {
            levelDelta = 5;
        }
        else if (levelDelta < -5)
        {
            levelDelta = -5;
        }
        
        
        float defExempt = 0;
        if (desUnit.UseFixedDamageRatio())
        {
            defExempt = desUnit.GetFixedDamageRatio();
        }
        else
        {
            float desTeamDef = (desUnit.GetUnitBattleCalculateInfo().Def - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetDefNum) * (1 - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetDefPercent);
            desTeamDef = Mathf.Max(1, desTeamDef);
            defExempt = 0.1f + (desTeamDef) / (desTeamDef + m_param * desUnit.Level + 300);
            
        }

        float defExemptMaxNum = CalculateDefExemptMax(desUnit);
        if (defExempt > defExemptMaxNum)
        {
            defExempt = defExemptMaxNum;
        }
        else if (defExempt < 0)
        {
            defExempt = 0;
        }


        float atkNum = srcUnit.GetUnitBattleCalculateInfo().GetAtk(desUnit.ArmyType) * (1 - defExempt) * (1 + levelDelta * 0.02f);
        
        float scale = 1 + srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddPercent - desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReducePercent;
        scale = Mathf.Clamp(scale, 0.01f, 1.99f);
        float numSum = srcUnit.GetUnitBattleCalculateInfo().AtkSideCommonHurtAddNum - desUnit.GetUnitBattleCalculateInfo().DefSideCommonHurtReduceNum;
        numSum = Mathf.Clamp(numSum, -9999, 9999);
        atkNum = atkNum * scale + numSum; // 固定数值加成/减免
        atkNum = Mathf.Clamp(atkNum, 1, 99999);

        atkNum = (int)(atkNum * (1 - desUnit.GetUnitBattleCalculateInfo().ReduceCommonHurtPercent));
        atkNum = Mathf.Clamp(atkNum, 1, 99999);

        // Marks the defender as attacked even though this method only returns a number. Calling it
        // counts as hitting the target whether or not the caller applies the damage.
        desUnit.BeAttacked();

        return atkNum;
    }

    /// <summary>
    /// 根据情况改变战法治疗数值
    /// </summary>
    /// <param name="srcUnit"></param>
    /// <param name="desUnit"></param>
    /// <param name="value1"></param>
    /// <param name="isCirtical"></param>
    /// <returns></returns>
    public float CalculateSkillCureMaybeChangeData(UnitBase srcUnit, UnitBase desUnit, float value1, ref bool isCirtical)
    {
        BeforeCalculateHurtEvt beforeHurtEvt = new BeforeCalculateHurtEvt();
        beforeHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
        // Events 35 and 36 are dispatched only for Army or Building sources. Other unit types heal
        // without these listeners running.
        if(srcUnit.m_unitType == UnitType.Army|| srcUnit.m_unitType == UnitType.Building)
        {
            SingletonMgr.GetEventMgr().DispatchEvent(35, beforeHurtEvt);
        }
        
        m_debugAtkLog = null;
        // Healing scales only with the healer's SpellAtk and the skill value. Neither side's
        // level, defense or modifiers take part. SpellAtk 800 with value1 0.5 gives 400.
        float cureNum = srcUnit.GetUnitBattleCalculateInfo().SpellAtk * value1;

        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "cureNum = srcTeam.GetUnitBattleCalculateInfo().SpellAtk * value1\n";
            m_debugAtkLog += "srcTeam.GetUnitBattleCalculateInfo().SpellAtk " + srcUnit.GetUnitBattleCalculateInfo().SpellAtk + " \n";
            m_debugAtkLog += "value1 " + value1 + "\n";
            m_debugAtkLog += "cureNum" + cureNum + "\n";
        }
        

        int randRate = LogicRandom.Random(0, 100);
        float randPercent = randRate / 100.0f;
        if (randPercent <= srcUnit.GetUnitBattleCalculateInfo().SpellCriticalHitRate)
        {
            // A healing critical uses a fixed 1.5 multiplier rather than the unit's critical
            // multiplier. The 400 example becomes 600. As in the common attack, isCirtical is only
            // ever set to true.
            cureNum *= 1.5f;
            isCirtical = true;
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += "治疗暴击 cureNum *= 1.5 " + cureNum + "\n";
            }
        }
        else
        {
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += "没有治疗暴击\n";
            }
        }

        // The target's cure-effect bonus scales the received amount. 600 with CureEffectPercent
        // 0.2 gives 720, and a negative percent reduces healing.
        cureNum *= (1 + desUnit.GetUnitBattleCalculateInfo().CureEffectPercent);
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "cureNum *= (1 + desTeam.GetUnitBattleCalculateInfo().CureEffectPercent)\n";
            m_debugAtkLog += "desUnit.GetUnitBattleCalculateInfo().CureEffectPercent" + desUnit.GetUnitBattleCalculateInfo().CureEffectPercent + "\n";
            m_debugAtkLog += "cureNum" + cureNum + "\n";
        }

        AfterCalculateHurtEvt afHurtEvt = new AfterCalculateHurtEvt();
        afHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
        if (srcUnit.m_unitType == UnitType.Army || srcUnit.m_unitType == UnitType.Building)
        {
            SingletonMgr.GetEventMgr().DispatchEvent(36, afHurtEvt);
        }

        // Only a floor of zero is applied here, with no upper clamp. The value can go negative
        // only through a cure-effect percent below -1 or a negative value1.
        cureNum = cureNum < 0 ? 0 : cureNum;

        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "cureNum 必须 > 0\n";
            BattleLogMgr.Log(MultiLanguageUtil.ConvertLanguage("治疗计算过程 ") + srcUnit.UnitId + "(" + srcUnit.SideId + ") " + srcUnit.LeaderName + "======skill cure====>>" + desUnit.UnitId + "(" + desUnit.SideId + ") " + desUnit.LeaderName + " skillCureNum " + cureNum + "\n" + m_debugAtkLog);
        }

        return cureNum;
    }


    /// <summary>
    /// 接收战法数值与双方的数据 计算战法数值
    /// </summary>
    /// <param name="srcUnit"></param>
    /// <param name="desUnit"></param>
    /// <param name="value1"></param>
    /// <returns></returns>
    public float CalculateSkillHurtMaybeChangeData(UnitBase srcUnit, UnitBase desUnit, float value1, ref bool isCirtical, ref bool isResist, bool isSpellSkill = true)
    {
        // Passing false for isSpellSkill suppresses events 35 and 36 but keeps the full formula,
        // including the resist and critical rolls.
        if(isSpellSkill)
        {
            BeforeCalculateHurtEvt beforeHurtEvt = new BeforeCalculateHurtEvt();
            beforeHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
            if (srcUnit.m_unitType == UnitType.Army || srcUnit.m_unitType == UnitType.Building)
            {
                SingletonMgr.GetEventMgr().DispatchEvent(35, beforeHurtEvt);
            }
        }

        int levelDelta = srcUnit.Level - desUnit.Level;
        if (levelDelta > 5)
        {
            levelDelta = 5;
        }
        else if (levelDelta < -5)
        {
            levelDelta = -5;
        }

        m_debugAtkLog = null;
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "levelDelta = srcTeam.Level - desTeam.Level\n";
            m_debugAtkLog += "srcTeam.Level " + srcUnit.Level + " desTeam.Level " + desUnit.Level + "\n";
            m_debugAtkLog += "levelDelta " + levelDelta + "\n";
        }

        float defExempt = 0;
        if (desUnit.UseFixedDamageRatio())
        {
            defExempt = desUnit.GetFixedDamageRatio();
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += "FixedDamageRatio " + defExempt + "\n";
            }
        }
        else
        {
            // Spell defense has three reductions: flat ignore, percent ignore, then penetration.
            // SpellDef 500 with penetration 0.2 and no ignores gives 400. The floor of 1 keeps the
            // result positive.
            float desSpellDef = (desUnit.GetUnitBattleCalculateInfo().SpellDef - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetSpellDefNum) * (1 - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetSpellDefPercent);
            desSpellDef *= (1 - srcUnit.GetUnitBattleCalculateInfo().SpellPenetrateRate);
            desSpellDef = Mathf.Max(1, desSpellDef);
            // Unlike the physical formula there is no 0.1 base, and the constant term is 100. 400
            // at level 10 gives 400/(400+500+100) = 0.4.
            defExempt = desSpellDef / (desSpellDef + m_param * desUnit.Level + 100);
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += "desSpellDef = desUnit.GetUnitBattleCalculateInfo().SpellDef * (1 - srcUnit.GetUnitBattleCalculateInfo().SpellPenetrateRate)\n";
                m_debugAtkLog += "desUnit.GetUnitBattleCalculateInfo().SpellDef " + desUnit.GetUnitBattleCalculateInfo().SpellDef + " srcUnit.GetUnitBattleCalculateInfo().SpellPenetrateRate " + srcUnit.GetUnitBattleCalculateInfo().SpellPenetrateRate + "\n";
                m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugSpellDefSource() + "\n";
                m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugSpellPenetrateRateSource() + "\n";
                m_debugAtkLog += "desSpellDef " + desSpellDef + "\n";
                m_debugAtkLog += "defExempt = desSpellDef / (desSpellDef + 50 * desUnit.Level + 100)\n";
                m_debugAtkLog += "defExempt " + defExempt + "\n";
            }
                
        }

        // The cap is the flat 0.9 spell cap, independent of the defender's level.
        float defExemptMaxNum = CalculateSkillDefExemptMax(desUnit);
        if (defExempt > defExemptMaxNum)
        {
            defExempt = defExemptMaxNum;
        }
        else if (defExempt < 0)
        {
            defExempt = 0;
        }
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "defExempt in 0 and " + defExemptMaxNum + " " + defExempt + "\n";
        }


        // value1 scales the spell attack. SpellAtk 1000, value1 1.5, reduction 0.4 and level delta
        // 0 give 1000*1.5*0.6 = 900.
        float atkNum = srcUnit.GetUnitBattleCalculateInfo().SpellAtk * value1 * (1 - defExempt) * (1 + levelDelta * 0.02f);
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "atkNum = srcUnit.GetUnitBattleCalculateInfo().SpellAtk * value1 * (1 - defExempt) * (1 + levelDelta * 0.02f)\n";
            m_debugAtkLog += "srcUnit.GetUnitBattleCalculateInfo().SpellAtk " + srcUnit.GetUnitBattleCalculateInfo().SpellAtk + "\n";
            m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugSpellAtkSource() + "\n";
            m_debugAtkLog += "value1 " + value1 + "\n";
            m_debugAtkLog += "atkNum " + atkNum + "\n";
        }

        int randRate = LogicRandom.Random(0, 100);
        float randPercent = randRate / 100.0f;
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "desUnit.GetUnitBattleCalculateInfo().SpellResistRate " + desUnit.GetUnitBattleCalculateInfo().SpellResistRate + "\n";
            m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugSpellResistRateSource() + "\n";
        }
        if (randPercent <= desUnit.GetUnitBattleCalculateInfo().SpellResistRate)
        {
            // A resist halves the value before the critical roll, so 900 becomes 450. Both flags
            // are written on every path, unlike the common attack.
            atkNum *= 0.5f;
            isResist = true;
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("战法抵抗 atkNum *= 0.5f atkNum ") + atkNum + "\n";
            }
        }
        else
        {
            isResist = false;
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("没有触发战法抵抗\n");
            }
        }

        // The critical roll is independent of the resist roll, so a hit can be both resisted and
        // critical. It uses the spell critical rate but the same critical multiplier as physical
        // hits.
        int randRate2 = LogicRandom.Random(0, 100);
        float randPercent2 = randRate2 / 100.0f;
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "srcUnit.GetUnitBattleCalculateInfo().SpellCriticalHitRate " + srcUnit.GetUnitBattleCalculateInfo().SpellCriticalHitRate + "\n";
            m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugSpellCriticalHitRateSource() + "\n";
        }
        if (randPercent2 <= srcUnit.GetUnitBattleCalculateInfo().SpellCriticalHitRate)
        {
            atkNum *= srcUnit.GetUnitBattleCalculateInfo().CriticalHitAddValvePercent;
            isCirtical = true;
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("战法暴击 atkNum *= srcUnit.GetUnitBattleCalculateInfo().CriticalHitAddValve\n");
                m_debugAtkLog += "srcUnit.GetUnitBattleCalculateInfo().CriticalHitAddValve " + srcUnit.GetUnitBattleCalculateInfo().CriticalHitAddValvePercent + "\n";
                m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugCritialAddValuePercentSource() + "\n";
                m_debugAtkLog += "atkNum " + atkNum + "\n";
            }
        }
        else
        {
            isCirtical = false;
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("没有触发战法暴击\n");
            }
        }

        // Same clamp shape as the physical modifiers but with the skill-specific percent and flat
        // values. Those values differ from the common-attack fields, so one does not affect the
        // other.
        float scale = 1 + srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddPercent -desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReducePercent;
        scale = Mathf.Clamp(scale, 0.01f, 1.99f);
        float numSum = srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddNum - desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReduceNum;
        numSum = Mathf.Clamp(numSum, -9999, 9999);
        atkNum = atkNum * scale + numSum; // 固定数值加成/减免
        atkNum = Mathf.Clamp(atkNum, 1, 99999);
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "scale = 1 + srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddPercent - desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReducePercent \n";
            m_debugAtkLog += "Mathf.Clamp(scale, 0.01f, 1.99f) \n";
            m_debugAtkLog += "numSum = srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddNum - desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReduceNum \n";
            m_debugAtkLog += "Mathf.Clamp(numSum, -9999, 9999) \n";
            m_debugAtkLog += "atkNum = atkNum * scale + numSum \n";
            m_debugAtkLog += "Mathf.Clamp(atkNum, 1, 99999) \n";

            m_debugAtkLog += "srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddPercent " + srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddPercent + "\n";
            m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugAtkSideSpellHurtAddPercentSource() + "\n";
            m_debugAtkLog += "desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReducePercent " + desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReducePercent + "\n";
            m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugDefSideSkillHurtReducePercentSource() + "\n";
            m_debugAtkLog += "srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddNum " + srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddNum + "\n";
            m_debugAtkLog += srcUnit.GetUnitBattleCalculateInfo().DebugAtkSideCommonHurtAddNumSource() + "\n";
            m_debugAtkLog += "desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReduceNum " + desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReduceNum + "\n";
            m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugDefSideSkillHurtReduceNumSource() + "\n";
            m_debugAtkLog += "atkNum " + atkNum + "\n";
        }

        if (isSpellSkill)
        {
            AfterCalculateHurtEvt afHurtEvt = new AfterCalculateHurtEvt();
            afHurtEvt.Init(srcUnit.UnitId, desUnit.UnitId);
            // Event 36 is dispatched before the defender's percent skill reduction below.
            // Listeners see the process at that point, not after the final reduction and clamp.
            if (srcUnit.m_unitType == UnitType.Army || srcUnit.m_unitType == UnitType.Building)
            {
                SingletonMgr.GetEventMgr().DispatchEvent(36, afHurtEvt);
            }
        }
        
        // Unlike the physical path, this result is not truncated, so the returned spell damage can
        // be fractional. The caller's int parameter in SkillHurtAndShow decides how it is rounded.
        atkNum = atkNum * (1 - desUnit.GetUnitBattleCalculateInfo().ReduceSkillHurtPercent);
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "atkNum *= (1 - desUnit.GetUnitBattleCalculateInfo().ReduceSkillHurtPercent)\n";
            m_debugAtkLog += "desUnit.GetUnitBattleCalculateInfo().ReduceSkillHurtPercent " + desUnit.GetUnitBattleCalculateInfo().ReduceSkillHurtPercent + "\n";
            m_debugAtkLog += desUnit.GetUnitBattleCalculateInfo().DebugReduceSpellHurtPercent() + "\n";
            m_debugAtkLog += "atkNum " + atkNum + "\n";
        }

        // The final clamp sets a floor of 1, so even a 100% skill reduction leaves 1 damage.
        atkNum = Mathf.Clamp(atkNum, 1, 99999);
        if (BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "atkNum in 1 and 99999 " + atkNum + "\n";
            BattleLogMgr.Log(MultiLanguageUtil.ConvertLanguage("战法计算过程 ") + srcUnit.UnitId + "(" + srcUnit.SideId + ") " + srcUnit.LeaderName + "======skillattack====>>" + desUnit.UnitId + "(" + desUnit.SideId + ") " + desUnit.LeaderName + " skillHurtNum " + atkNum + "\n" + m_debugAtkLog);
        }

        return atkNum;
    }

    /// <summary>
    /// 计算被动中的战法伤害 （被动伤害不会触发任何处理逻辑）
    /// </summary>
    public static float CalculatePassiveSkillSpellHurt(UnitBase srcUnit, UnitBase desUnit, float value1, float passiveSkillValue, bool isFixNum)
    {
        // Static, so it never touches m_debugAtkLog or the battle module. It dispatches no events
        // and rolls no resist or critical, so the same inputs always give the same number.
        int levelDelta = srcUnit.Level - desUnit.Level;
        if (levelDelta > 5)
        {
            levelDelta = 5;
        }
        else if (levelDelta < -5)
        {
            levelDelta = -5;
        }


        float defExempt = 0;
        if (desUnit.UseFixedDamageRatio())
        {
            defExempt = desUnit.GetFixedDamageRatio();
        }
        else
        {
            float desSpellDef = (desUnit.GetUnitBattleCalculateInfo().SpellDef - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetSpellDefNum) * (1 - srcUnit.GetUnitBattleCalculateInfo().m_ignoreTargetSpellDefPercent);
            desSpellDef *= (1 - srcUnit.GetUnitBattleCalculateInfo().SpellPenetrateRate);
            desSpellDef = Mathf.Max(1, desSpellDef);
            defExempt = desSpellDef / (desSpellDef + m_param * desUnit.Level + 100);
        }

        float defExemptMaxNum = CalculateSkillDefExemptMax(desUnit);
        if (defExempt > defExemptMaxNum)
        {
            defExempt = defExemptMaxNum;
        }
        else if (defExempt < 0)
        {
            defExempt = 0;
        }
        
        float atkNum = 0;
        // When isFixNum is true the damage comes from SpellAtk times value1. Otherwise
        // passiveSkillValue is used directly as the base, and both are then reduced by defense and
        // level.
        if(isFixNum)
        {
            atkNum = srcUnit.GetUnitBattleCalculateInfo().SpellAtk * value1 * (1 - defExempt) * (1 + levelDelta * 0.02f);
        }
        else
        {
            atkNum = passiveSkillValue * (1 - defExempt) * (1 + levelDelta * 0.02f);
        }

        float scale = 1 + srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddPercent - desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReducePercent;
        scale = Mathf.Clamp(scale, 0.01f, 1.99f);
        float numSum = srcUnit.GetUnitBattleCalculateInfo().AtkSideSkillHurtAddNum - desUnit.GetUnitBattleCalculateInfo().DefSideSkillHurtReduceNum;
        numSum = Mathf.Clamp(numSum, -9999, 9999);
        // Same modifier chain and clamps as the active spell path, ending in the 1 to 99999 range.
        atkNum = atkNum * scale + numSum;
        atkNum = Mathf.Clamp(atkNum, 1, 99999);
        atkNum = atkNum * (1 - desUnit.GetUnitBattleCalculateInfo().ReduceSkillHurtPercent);
        atkNum = Mathf.Clamp(atkNum, 1, 99999);

        return atkNum;
    }

    /// <summary>
    /// 计算总兵力伤害
    /// </summary>
    /// <param name="srcUnit"></param>
    /// <param name="desUnit"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public float CalculateTotalHpRealHurt(UnitBase srcUnit, UnitBase desUnit, float value)
    {
        float hurtNum = 0;
        // Percentage of the target's total HP, ignoring defense and all modifiers. TotalHp 5000
        // with value 0.1 gives 500, and fractions are truncated toward zero.
        hurtNum = (int)(desUnit.GetUnitBattleCalculateInfo().TotalHp * value);
        return hurtNum;
    }

    /// <summary>
    /// 计算当前兵力伤害
    /// </summary>
    /// <param name="srcUnit"></param>
    /// <param name="desUnit"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public float CalculateHpRealHurt(UnitBase srcUnit, UnitBase desUnit, float value)
    {
        float hurtNum = 0;
        // Same as the total-HP version but based on current HP, so repeated hits shrink. Hp 3000
        // with 0.1 gives 300, then 270, and so on.
        hurtNum = (int)(desUnit.GetUnitBattleCalculateInfo().Hp * value);
        return hurtNum;
    }

    /// <summary>
    /// 普攻伤害结算及飘字
    /// </summary>
    /// <param name="attackNum"></param>
    public void AttackAndShow(int srcUnitId, int desUnitId, bool isMiss, int attackNum, bool isBackAttack, bool isCritical, string reasonStr)
    {
        // Resetting here discards any log left by the calculation that produced attackNum. Only
        // the application steps appear in the final log line.
        m_debugAtkLog = null;

        if(BattleLogMgr.m_battleDebugLog)
        {
            m_debugAtkLog += "AttackAndShow attackNum " + attackNum + "\n";
        }
        
        UnitBase desUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnitId);
        UnitBase srcUnit =  m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcUnitId);

        Porperty porperty = CheckPorperty(srcUnitId, desUnitId);
        // The death state is recorded before any HP change, so the kill event at the end fires
        // only on the alive-to-dead transition.
        bool isDeath = desUnit.IsDeath();

        if (!isMiss)
        {
            if(BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += "no Miss\n";
            }

            BeforeMakeHurtEvt beforeHurtEvt = new BeforeMakeHurtEvt();
            beforeHurtEvt.Init(srcUnitId, desUnitId);
            // Dispatched before redirection and shields. A listener changing unit state here
            // affects the transfer, share and shield checks that follow.
            SingletonMgr.GetEventMgr().DispatchEvent(20, beforeHurtEvt);

            //转移伤害
            float defTranHurt = desUnit.GetUnitBattleCalculateInfo().GetTransferHurt();
            if(defTranHurt > 0)
            {
                // Transfer takes a share of the hit and spreads it over living, non-BigHome units
                // whose SideId differs from the target's. If no such unit exists, nothing is
                // deducted.
                int transHurt = (int)(attackNum * defTranHurt);
                List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
                List<UnitBase> friendList = new List<UnitBase>();
                for (int i = 0; i < unitList.Count; i++)
                {
                    if (!unitList[i].IsBigHome() && !unitList[i].IsDeath() && unitList[i].SideId != desUnit.SideId)
                    {
                        friendList.Add(unitList[i]);
                    }
                }
                if (friendList.Count > 0)
                {
                    attackNum -= transHurt;
                    // Integer division drops the remainder. For example, 1000 damage with a 0.3
                    // transfer gives 300, and 4 receivers get 75 each, totalling 300. With 3
                    // receivers and 100, each gets 33 and 1 is lost.
                    int atkNum = transHurt / friendList.Count;
                    for (int i = 0; i < friendList.Count; i++)
                    {
                        m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, friendList[i].UnitId, false, atkNum, false, false, reasonStr+ "TransferHurt");
                    }
                }
            }

            //分摊伤害
            if(desUnit.GetUnitBattleCalculateInfo().GetShareHurt() && attackNum > 0)
            {
                // Sharing takes whatever remains after transfer and splits all of it over the
                // target's living, non-BigHome teammates, excluding the target. attackNum becomes
                // 0, so the target takes nothing and the steps below see 0.
                List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
                List<UnitBase> friendList = new List<UnitBase>();
                for (int i = 0; i < unitList.Count; i++)
                {
                    if (!unitList[i].IsBigHome() && !unitList[i].IsDeath() && unitList[i].SideId == desUnit.SideId && unitList[i].UnitId != desUnit.UnitId)
                    {
                        friendList.Add(unitList[i]);
                    }
                }
                if (friendList.Count > 0)
                {
                    int atkNum = (int)attackNum / friendList.Count;
                    for (int i = 0; i < friendList.Count; i++)
                    {
                        m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, friendList[i].UnitId, false, atkNum, false, false, reasonStr + "ShareHurt");
                    }
                    attackNum = 0;
                }
            }
                
            //援护伤害
            if(desUnit.GetUnitBattleCalculateInfo().GetInterveneSource() != null && attackNum > 0)
            {
                // Intervene sends all remaining damage to the intervening unit. It runs only if
                // sharing did not already zero the hit, so share takes precedence.
                m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, desUnit.GetUnitBattleCalculateInfo().GetInterveneSource().UnitId, false, (int)attackNum, false, false, reasonStr + "Intervene");
                attackNum = 0;
            }

            //吸血
            if (srcUnit.GetUnitBattleCalculateInfo().VampireNum > 0)
            {              
                // Lifesteal uses the damage left after redirection, so a shared or intervened hit
                // heals nothing. With 384 damage, VampireNum 0.1 and CureEffectPercent 0.2, the
                // heal is 46.
                int vampireNum = (int)(attackNum * srcUnit.GetUnitBattleCalculateInfo().VampireNum * (1 + srcUnit.GetUnitBattleCalculateInfo().CureEffectPercent));
                if (vampireNum > 0)
                {
                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += "VampireNum " + srcUnit.GetUnitBattleCalculateInfo().VampireNum + " CureEffectPercent " + srcUnit.GetUnitBattleCalculateInfo().CureEffectPercent + "\n";
                        m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("吸血 ") + vampireNum + "\n";
                    }
                     
                    int resultVampireNum = vampireNum;

                    // The heal goes through SetHp with a Vampire reason on the attacker and is
                    // shown as cure text using the attack's critical flag.
                    srcUnit.GetUnitBattleCalculateInfo().SetHp(srcUnitId, srcUnit.GetUnitBattleCalculateInfo().Hp + resultVampireNum, new HpChangeReson(EHpChangeReason.Vampire), reasonStr + "吸血");
                    FlyNumHurtEvtData cureFlyNumEvtData = new FlyNumHurtEvtData();
                    cureFlyNumEvtData.m_SrcUnitID = srcUnit.UnitId;
                    cureFlyNumEvtData.m_Num = (int)resultVampireNum;
                    cureFlyNumEvtData.m_Type = FlyNumEnum.CureWord;
                    cureFlyNumEvtData.m_isCritical = isCritical;
                    cureFlyNumEvtData.m_Porperty = Porperty.None;
                    SingletonMgr.GetEventMgr().DispatchEvent(20259, cureFlyNumEvtData);
                }
            }

            //把之前的血记了
            float lastHp = desUnit.GetUnitBattleCalculateInfo().Hp;

            //伤害扣取护盾值
            if (desUnit.GetUnitBattleCalculateInfo().ShieldPoint > 0)
            {
                // The HP snapshot above is taken after lifesteal and before shields, so the
                // recorded hurt below covers shield and reflection steps only.
                if (desUnit.GetUnitBattleCalculateInfo().ShieldPoint < attackNum)
                {
                    // Partial absorption. With a shield of 150 and a hit of 384, the shield is
                    // emptied and 234 comes off HP.
                    int hurtAfterShield = attackNum - desUnit.GetUnitBattleCalculateInfo().ShieldPoint;
                    desUnit.GetUnitBattleCalculateInfo().ReduceShieldPoint(desUnit.GetUnitBattleCalculateInfo().ShieldPoint);
                    desUnit.GetUnitBattleCalculateInfo().SetHp(srcUnitId, desUnit.GetUnitBattleCalculateInfo().Hp - hurtAfterShield, new HpChangeReson(EHpChangeReason.CommonAtk), reasonStr);

                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("护盾部分吸收 ") + desUnit.GetUnitBattleCalculateInfo().ShieldPoint + MultiLanguageUtil.ConvertLanguage(" 实际造成伤害 ") + hurtAfterShield + " \n";
                    }
                }
                else
                {
                    // Full absorption leaves HP untouched. Shield text is sent in both branches,
                    // but the hurt text below still shows the whole attackNum.
                    desUnit.GetUnitBattleCalculateInfo().ReduceShieldPoint(attackNum);
                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("护盾完全吸收 ") + attackNum + "\n";
                    }
                }

                FlyNumShieldEvtData flyNumShieldEvtData = new FlyNumShieldEvtData();
                flyNumShieldEvtData.m_SrcUnitID = desUnit.UnitId;
                flyNumShieldEvtData.m_Type = FlyNumEnum.ShieldWord;
                flyNumShieldEvtData.m_WorldType = WordLabelType.shield;
                SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumShieldEvtData);
            }
            else
            {
                desUnit.GetUnitBattleCalculateInfo().SetHp(srcUnitId, desUnit.GetUnitBattleCalculateInfo().Hp - attackNum, new HpChangeReson(EHpChangeReason.CommonAtk), reasonStr);

                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("无护盾 实际减少血 ") + attackNum + "\n";
                }
            }

            //触发反射数值伤害
            int reflectionHurtNum = (int)desUnit.GetUnitBattleCalculateInfo().ReflectionHurtNum;
            // Flat reflection hits back the attacker through the passive path, where it cannot be
            // redirected or reflected again. BigHome attackers are never reflected.
            if (reflectionHurtNum > 0 && !srcUnit.IsBigHome())
            {
                m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, srcUnit.UnitId, false, reflectionHurtNum, false, false, reasonStr);

                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("反射数值伤害 ") + reflectionHurtNum  + "\n";
                }

                FlyNumEventData reflectionFlyNumData = new FlyNumEventData();
                reflectionFlyNumData.m_Type = FlyNumEnum.PassiveSkillLabel;
                reflectionFlyNumData.m_SrcUnitID = desUnit.UnitId;
                reflectionFlyNumData.m_CustomStr = MultiLanguageUtil.ConvertLanguage("反射");
                SingletonMgr.GetEventMgr().DispatchEvent(20259, reflectionFlyNumData);

            }

            //触发反射比例伤害
            if (desUnit.GetUnitBattleCalculateInfo().ReflectionHurtPercent > 0.01 && !srcUnit.IsBigHome())
            {
                // Percent reflection is based on the damage left after redirection and rounds up,
                // so 234 at 0.05 gives 12. The percent must exceed 0.01 to trigger.
                int reflectionHurtByPercentNum = Mathf.CeilToInt((float)attackNum * desUnit.GetUnitBattleCalculateInfo().ReflectionHurtPercent);
                m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, srcUnit.UnitId, false, reflectionHurtByPercentNum, false, false, reasonStr);

                Debug.Log("反射百分比伤害 : >>>>>>>>> " + reflectionHurtByPercentNum);
                Debug.Log("反射百分比 : >>>>>>>>> " + desUnit.GetUnitBattleCalculateInfo().ReflectionHurtPercent);

                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("反射百分比伤害 ") + reflectionHurtByPercentNum + "\n";
                }

                FlyNumEventData reflectionFlyNumData = new FlyNumEventData();
                reflectionFlyNumData.m_Type = FlyNumEnum.PassiveSkillLabel;
                reflectionFlyNumData.m_SrcUnitID = desUnit.UnitId;
                reflectionFlyNumData.m_CustomStr = MultiLanguageUtil.ConvertLanguage("反射");
                SingletonMgr.GetEventMgr().DispatchEvent(20259, reflectionFlyNumData);
            }

            float currHp = desUnit.GetUnitBattleCalculateInfo().Hp;

            // The recorded hurt is the measured HP drop rather than attackNum. A hit fully
            // absorbed by a shield records 0 while still showing damage text.
            float hurt = lastHp - currHp;
            AtkHistory atkHistory = new AtkHistory(srcUnit.UnitId, desUnit.UnitId, (int)hurt, srcUnit.SideId);
            m_battleModule.GetBattleStatistic().m_atkHistoryList.Add(atkHistory);
            // The same measured value is appended both to the global attack history and to the
            // attacker's own per-hit list.
            srcUnit.GetUnitBattleCalculateInfo().m_atkList.Add((int)hurt);

            AfterMakeHurtEvt afterHurtEvt = new AfterMakeHurtEvt();
            afterHurtEvt.Init(srcUnitId, desUnitId);
            SingletonMgr.GetEventMgr().DispatchEvent(21, afterHurtEvt);

            if(isCritical)
            {
                CriticalHurtEvent criticalHurtEvent = new CriticalHurtEvent();
                criticalHurtEvent.m_srcUnitId = srcUnit.UnitId;
                criticalHurtEvent.m_desUnitId = desUnit.UnitId;
                SingletonMgr.GetEventMgr().DispatchEvent(15, criticalHurtEvent);
            }

            //触发普攻飘字
            if (attackNum > 0)
            {
                // Hurt text is shown only when damage remains after redirection. The redirected
                // parts get their own text through PassiveAttackAndShow.
                FlyNumHurtEvtData flyNumHurtEvtData = new FlyNumHurtEvtData();
                flyNumHurtEvtData.m_SrcUnitID = desUnit.UnitId;
                flyNumHurtEvtData.m_Num = attackNum;
                flyNumHurtEvtData.m_isCritical = isCritical;
                flyNumHurtEvtData.m_Porperty = porperty;
                flyNumHurtEvtData.m_Type = FlyNumEnum.HurtWord;
                SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumHurtEvtData);
            }

            //某种类型伤害转盾
            if (desUnit.GetUnitBattleCalculateInfo().m_isHaveShieldAddHp)
            {
                // Converts a percent of the remaining hit into HP on the target, applied after the
                // damage and shown as cure text. With 384 damage and 0.25, the target gets 96
                // back.
                int resultShieldAddHp = (int)(attackNum * desUnit.GetUnitBattleCalculateInfo().m_ShieldAddHpPercent);
                desUnit.GetUnitBattleCalculateInfo().SetHp(desUnit.UnitId, desUnit.GetUnitBattleCalculateInfo().Hp + resultShieldAddHp, new HpChangeReson(EHpChangeReason.ShieldAdd), reasonStr + "护盾");
                if (BattleLogMgr.m_battleDebugLog)
                {
                    m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("某种伤害转化盾？ ") + resultShieldAddHp + "\n";
                }


                FlyNumHurtEvtData cureFlyNumEvtData = new FlyNumHurtEvtData();
                cureFlyNumEvtData.m_SrcUnitID = desUnit.UnitId;
                cureFlyNumEvtData.m_Num = (int)resultShieldAddHp;
                cureFlyNumEvtData.m_Type = FlyNumEnum.CureWord;
                cureFlyNumEvtData.m_isCritical = isCritical;
                cureFlyNumEvtData.m_Porperty = Porperty.None;
                SingletonMgr.GetEventMgr().DispatchEvent(20259, cureFlyNumEvtData);
            }

            //背后飘字  
            if ((srcUnit.m_unitType == UnitType.Army) && srcUnit.GetCurState() == UnitStateType.Attack)
            {
                BackAttackLabelEvt backAttackLabelEvt = new BackAttackLabelEvt();
                backAttackLabelEvt.Init(srcUnit.UnitId, desUnitId, isBackAttack);
                SingletonMgr.GetEventMgr().DispatchEvent(14, backAttackLabelEvt);

                FlyNumEventData backAtkFlynumEvtData = new FlyNumEventData();
                backAtkFlynumEvtData.m_SrcUnitID = srcUnit.UnitId;
                backAtkFlynumEvtData.m_DesUnitID = desUnitId;
                backAtkFlynumEvtData.m_Show = isBackAttack;
                backAtkFlynumEvtData.m_Type = FlyNumEnum.BackAttackLabel;
                SingletonMgr.GetEventMgr().DispatchEvent(20259, backAtkFlynumEvtData);
                // The `as` cast yields null for other types. This branch relies on every Army unit
                // in the Attack state being an AstarTeam instance.
                AstarTeam astarTeam = srcUnit as AstarTeam;
                astarTeam.m_isPlayBackAtkLabel = isBackAttack;
            }
        }
        else
        {
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += "Miss\n";
            }

            DodgeLabelEvt dodgeLabelEvt = new DodgeLabelEvt();
            dodgeLabelEvt.Init(desUnit.UnitId);
            FlyNumEventData DodgeflyNumData = new FlyNumEventData();
            DodgeflyNumData.m_SrcUnitID = desUnit.UnitId;
            DodgeflyNumData.m_Type = FlyNumEnum.DodgeLabel;
            // On a dodge, only the dodge label is dispatched. There is no HP change, history entry
            // or lifesteal, and the before and after damage events are not dispatched either.
            SingletonMgr.GetEventMgr().DispatchEvent(20259, DodgeflyNumData);
        }
        
        // Fires the kill event only if this call moved the target from alive to dead. Deaths
        // caused during nested redirection are reported by those nested calls instead.
        if (!isDeath && desUnit.IsDeath())
        {
            if(FrameUtil.IsEditor())
            {
                Debug.Log("killTarget srcUnit " + srcUnit.UnitId + " desUnit " + desUnit.UnitId);
            }
            
            KillTargetEvt evt = new KillTargetEvt();
            evt.Init(srcUnit.UnitId, desUnit.UnitId);
            SingletonMgr.GetEventMgr().DispatchEvent(6, evt);
        }

        if(BattleLogMgr.m_battleDebugLog)
        {
            BattleLogMgr.Log(MultiLanguageUtil.ConvertLanguage("实际造成伤害 ") + srcUnit.UnitId + "(" + srcUnit.SideId + ") " + srcUnit.LeaderName + "======attack====>>" + desUnit.UnitId + "(" + desUnit.SideId + ") " + desUnit.LeaderName + "\n" + m_debugAtkLog);
        }
    }

    /// <summary>
    /// 计算被动技能中的伤害
    /// </summary>
    public void PassiveAttackAndShow(int srcUnitId, int desUnitId, bool isMiss, int attackNum, bool isBackAttack, bool isCritical, string reasonStr)
    {
        // Applies a fixed amount with no redirection, lifesteal, reflection, history or before and
        // after damage events. The redirect and reflect branches route through it, so they end
        // here instead of chaining.
        UnitBase desTeamInfo = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnitId);
        UnitBase srcTeamInfo = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcUnitId);

        Porperty porperty = CheckPorperty(srcUnitId, desUnitId);
        bool isDeath = desTeamInfo.IsDeath();

        if (!isMiss)
        {
            //伤害扣取护盾值
            if (desTeamInfo.GetUnitBattleCalculateInfo().ShieldPoint > 0)
            {
                // Same shield split as the common path, but the HP change is tagged PassiveAtk.
                if (desTeamInfo.GetUnitBattleCalculateInfo().ShieldPoint < attackNum)
                {
                    int hurtAfterShield = attackNum - desTeamInfo.GetUnitBattleCalculateInfo().ShieldPoint;
                    desTeamInfo.GetUnitBattleCalculateInfo().ReduceShieldPoint(desTeamInfo.GetUnitBattleCalculateInfo().ShieldPoint);
                    desTeamInfo.GetUnitBattleCalculateInfo().SetHp(srcUnitId, desTeamInfo.GetUnitBattleCalculateInfo().Hp - hurtAfterShield, new HpChangeReson(EHpChangeReason.PassiveAtk), reasonStr);
                }
                else
                {
                    desTeamInfo.GetUnitBattleCalculateInfo().ReduceShieldPoint(attackNum);
                }

                FlyNumShieldEvtData flyNumShieldEvtData = new FlyNumShieldEvtData();
                flyNumShieldEvtData.m_SrcUnitID = desTeamInfo.UnitId;
                flyNumShieldEvtData.m_Type = FlyNumEnum.ShieldWord;
                flyNumShieldEvtData.m_WorldType = WordLabelType.shield;
                SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumShieldEvtData);
            }
            else
            {
                desTeamInfo.GetUnitBattleCalculateInfo().SetHp(srcUnitId, desTeamInfo.GetUnitBattleCalculateInfo().Hp - attackNum, new HpChangeReson(EHpChangeReason.PassiveAtk), reasonStr);
            }

            //触发普攻飘字
            if (attackNum > 0)
            {
                FlyNumHurtEvtData flyNumHurtEvtData = new FlyNumHurtEvtData();
                flyNumHurtEvtData.m_SrcUnitID = desTeamInfo.UnitId;
                flyNumHurtEvtData.m_Num = attackNum;
                flyNumHurtEvtData.m_isCritical = isCritical;
                flyNumHurtEvtData.m_Porperty = porperty;
                flyNumHurtEvtData.m_Type = FlyNumEnum.HurtWord;
                SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumHurtEvtData);
            }

            
            //背后飘字  
            if ((srcTeamInfo.m_unitType == UnitType.Army) && srcTeamInfo.GetCurState() == UnitStateType.Attack)
            {
                BackAttackLabelEvt backAttackLabelEvt = new BackAttackLabelEvt();
                backAttackLabelEvt.Init(srcTeamInfo.UnitId, desUnitId, isBackAttack);
                SingletonMgr.GetEventMgr().DispatchEvent(14, backAttackLabelEvt);

                FlyNumEventData backAtkFlynumEvtData = new FlyNumEventData();
                backAtkFlynumEvtData.m_SrcUnitID = srcTeamInfo.UnitId;
                backAtkFlynumEvtData.m_DesUnitID = desUnitId;
                backAtkFlynumEvtData.m_Show = isBackAttack;
                backAtkFlynumEvtData.m_Type = FlyNumEnum.BackAttackLabel;
                SingletonMgr.GetEventMgr().DispatchEvent(20259, backAtkFlynumEvtData);
                // Same precondition as the common path: an Army source in the Attack state must be
                // an AstarTeam.
                AstarTeam astarTeam = srcTeamInfo as AstarTeam;
                astarTeam.m_isPlayBackAtkLabel = isBackAttack;
            }

        }
        else
        {
            FlyNumEventData DodgeflyNumData = new FlyNumEventData();
            DodgeflyNumData.m_SrcUnitID = desTeamInfo.UnitId;
            DodgeflyNumData.m_Type = FlyNumEnum.DodgeLabel;
            SingletonMgr.GetEventMgr().DispatchEvent(20259, DodgeflyNumData);
        }

        // Uses the same alive-to-dead check as AttackAndShow, so each unit's kill event is
        // dispatched only on the call that killed it.
        if (!isDeath && desTeamInfo.IsDeath())
        {
            if (FrameUtil.IsEditor())
            {
                Debug.Log("killTarget srcUnit " + srcTeamInfo.UnitId + " desUnit " + desTeamInfo.UnitId);
            }

            KillTargetEvt evt = new KillTargetEvt();
            evt.Init(srcTeamInfo.UnitId, desTeamInfo.UnitId);
            SingletonMgr.GetEventMgr().DispatchEvent(6, evt);
        }
    }

    /// <summary>
    /// 战法伤害控制及飘字
    /// </summary>
    /// <param name="srcUnitId"></param>
    /// <param name="desUnitId"></param>
    /// <param name="isMiss"></param>
    /// <param name="hurtNum"></param>
    /// <param name="isResist"></param>
    /// <param name="isCirtical"></param>
    /// <param name="reasonStr"></param>
    public void SkillHurtAndShow(int srcUnitId, int desUnitId, bool isMiss, int hurtNum, bool isCirtical, bool isResist, string reasonStr, bool isPassiveSkill = false)
    {
        // Caps the incoming number at 99999 and logs an error, matching the upper clamp of every
        // calculate method.
        if(hurtNum > 99999)
        {
            hurtNum = 99999;

            //真实伤害限制20190630 请勿删除
            Debug.LogError("单次技能伤害不能超过99999");
        }

        UnitBase srcUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcUnitId);
        UnitBase desUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnitId);

        //免疫战法伤害  
        if (desUnit.GetUnitBattleCalculateInfo().GetImmuneSpellHurt())
        {
            // Immunity zeroes the hit but lets the rest of the flow run. Events still dispatch,
            // and reflection can still trigger from the flat value.
            hurtNum = 0;
            if (BattleLogMgr.m_battleDebugLog)
            {
                // This method never clears the log, so these lines follow whatever the last
                // calculation or apply step left in it.
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("免疫战法伤害") + "\n";
            }
        }

        Porperty porperty = CheckPorperty(srcUnitId, desUnitId);

        BeforeMakeHurtEvt beforeHurtEvt = new BeforeMakeHurtEvt();
        beforeHurtEvt.Init(srcUnitId, desUnitId);
        if (srcUnit.m_unitType == UnitType.Army || srcUnit.m_unitType == UnitType.Building)
        {
            // Events 37, 38 and 39 go out only for Army or Building sources, the same gate the
            // skill calculation uses for 35 and 36.
            SingletonMgr.GetEventMgr().DispatchEvent(37, beforeHurtEvt);
        }
            

        //转移伤害
        float defTranHurt = desUnit.GetUnitBattleCalculateInfo().GetTransferHurt();
        if (defTranHurt > 0)
        {
            // Same transfer split and remainder loss as the common path, with each receiver logged
            // when debug logging is on.
            int transHurt = (int)(hurtNum * defTranHurt);
            List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
            List<UnitBase> friendList = new List<UnitBase>();
            for (int i = 0; i < unitList.Count; i++)
            {
                if (!unitList[i].IsBigHome() && !unitList[i].IsDeath() && unitList[i].SideId != desUnit.SideId)
                {
                    friendList.Add(unitList[i]);
                }
            }
            if (friendList.Count > 0)
            {
                hurtNum -= transHurt;
                int atkNum = transHurt / friendList.Count;
                for (int i = 0; i < friendList.Count; i++)
                {
                    if(BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("转移伤害给: ") + friendList[i].LeaderName + " > " + atkNum + "\n";
                    }
                    m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, friendList[i].UnitId, false, atkNum, false, false, reasonStr + "TransferHurt");
                }
            }
        }

        //分摊伤害
        if (desUnit.GetUnitBattleCalculateInfo().GetShareHurt() && hurtNum > 0)
        {
            List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
            List<UnitBase> friendList = new List<UnitBase>();
            for (int i = 0; i < unitList.Count; i++)
            {
                if (!unitList[i].IsBigHome() && !unitList[i].IsDeath() && unitList[i].SideId == desUnit.SideId && unitList[i].UnitId != desUnit.UnitId)
                {
                    friendList.Add(unitList[i]);
                }
            }
            if (friendList.Count > 0)
            {
                // hurtNum is already an int, so the cast does nothing and this is plain integer
                // division among the target's teammates.
                int atkNum = (int)hurtNum / friendList.Count;
                for (int i = 0; i < friendList.Count; i++)
                {
                    if (BattleLogMgr.m_battleDebugLog)
                    {
                        m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("分摊伤害给: ") + friendList[i].LeaderName + " > " + atkNum + "\n";
                    }
                    m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, friendList[i].UnitId, false, atkNum, false, false, reasonStr + "ShareHurt");
                }
                hurtNum = 0;
            }
        }

        //援护伤害
        if (desUnit.GetUnitBattleCalculateInfo().GetInterveneSource() != null && hurtNum > 0)
        {
            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("受到援护伤害给: ") + desUnit.LeaderName + " > " + hurtNum + "\n";
            }

            // Intervene takes all that remains and zeroes the hit, as in the common path.
            m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, desUnit.GetUnitBattleCalculateInfo().GetInterveneSource().UnitId, false, (int)hurtNum, false, false, reasonStr + "Intervene");
            hurtNum = 0;
        }

        //把之前的血记了
        float lastHp = desUnit.GetUnitBattleCalculateInfo().Hp;

        //伤害扣取护盾值
        if (desUnit.GetUnitBattleCalculateInfo().ShieldPoint > 0)
        {
            // Shields absorb spell damage the same way as common damage, and the HP change is
            // tagged SpellAtk.
            if (desUnit.GetUnitBattleCalculateInfo().ShieldPoint < hurtNum)
            {
                int hurtAfterShield = hurtNum - desUnit.GetUnitBattleCalculateInfo().ShieldPoint;
                desUnit.GetUnitBattleCalculateInfo().ReduceShieldPoint(desUnit.GetUnitBattleCalculateInfo().ShieldPoint);
                desUnit.GetUnitBattleCalculateInfo().SetHp(srcUnitId, desUnit.GetUnitBattleCalculateInfo().Hp - hurtAfterShield, new HpChangeReson(EHpChangeReason.SpellAtk), reasonStr);
            }
            else
            {
                desUnit.GetUnitBattleCalculateInfo().ReduceShieldPoint(hurtNum);
            }

            FlyNumShieldEvtData flyNumShieldEvtData = new FlyNumShieldEvtData();
            flyNumShieldEvtData.m_SrcUnitID = desUnit.UnitId;
            flyNumShieldEvtData.m_Type = FlyNumEnum.ShieldWord;
            flyNumShieldEvtData.m_WorldType = WordLabelType.shield;
            SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumShieldEvtData);
        }
        else
        {
            desUnit.GetUnitBattleCalculateInfo().SetHp(srcUnitId, desUnit.GetUnitBattleCalculateInfo().Hp - hurtNum, new HpChangeReson(EHpChangeReason.SpellAtk), reasonStr);
        }

        float currHp = desUnit.GetUnitBattleCalculateInfo().Hp;

        // The measured HP drop is used only for the skill history below, which is written only if
        // damage remained after redirection.
        float hurt = lastHp - currHp;

        //触发反射数值伤害
        int reflectionSepllHurtNum = (int)desUnit.GetUnitBattleCalculateInfo().ReflectionSepllHurtNum;
        if (reflectionSepllHurtNum > 0 && !srcUnit.IsBigHome())
        {
            m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, srcUnit.UnitId, false, reflectionSepllHurtNum, false, false, reasonStr);

            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("反射数值伤害 ") + reflectionSepllHurtNum + "\n";
            }

            FlyNumEventData reflectionFlyNumData = new FlyNumEventData();
            reflectionFlyNumData.m_Type = FlyNumEnum.PassiveSkillLabel;
            reflectionFlyNumData.m_SrcUnitID = desUnit.UnitId;
            reflectionFlyNumData.m_CustomStr = MultiLanguageUtil.ConvertLanguage("反射");
            SingletonMgr.GetEventMgr().DispatchEvent(20259, reflectionFlyNumData);
        }

        //触发反射比例伤害
        if (desUnit.GetUnitBattleCalculateInfo().ReflectionSpellHurtPercent > 0.01 && !srcUnit.IsBigHome())
        {
            // Percent reflection rounds up from the post-redirection value, so a fully shared or
            // intervened hit reflects nothing.
            int reflectionHurtByPercentNum = Mathf.CeilToInt((float)hurtNum * desUnit.GetUnitBattleCalculateInfo().ReflectionSpellHurtPercent);
            m_battleModule.GetAtkCalculator().PassiveAttackAndShow(desUnit.UnitId, srcUnit.UnitId, false, reflectionHurtByPercentNum, false, false, reasonStr);

            Debug.Log("反射百分比伤害 : >>>>>>>>> " + reflectionHurtByPercentNum);
            Debug.Log("反射百分比 : >>>>>>>>> " + desUnit.GetUnitBattleCalculateInfo().ReflectionSpellHurtPercent);

            if (BattleLogMgr.m_battleDebugLog)
            {
                m_debugAtkLog += MultiLanguageUtil.ConvertLanguage("反射百分比伤害 ") + reflectionHurtByPercentNum + "\n";
            }

            FlyNumEventData reflectionFlyNumData = new FlyNumEventData();
            reflectionFlyNumData.m_Type = FlyNumEnum.PassiveSkillLabel;
            reflectionFlyNumData.m_SrcUnitID = desUnit.UnitId;
            reflectionFlyNumData.m_CustomStr = MultiLanguageUtil.ConvertLanguage("反射");
            SingletonMgr.GetEventMgr().DispatchEvent(20259, reflectionFlyNumData);
        }


        // Skill history and skill hurt text are skipped when the remaining hit is 0, for example
        // after immunity or sharing.
        if (hurtNum > 0)
        {
            //记录战法伤害历史
            SkillHurtHistory atkHistory = new SkillHurtHistory(srcUnit.UnitId, desUnit.UnitId, (int)hurt, srcUnit.SideId);
            m_battleModule.GetBattleStatistic().m_skillAtkHistoryList.Add(atkHistory);

            //战法伤害的飘字
            FlyNumSkillHurtEvtData flyNumHurtEvtData = new FlyNumSkillHurtEvtData();
            flyNumHurtEvtData.m_Type = FlyNumEnum.SkillHurtWord;
            flyNumHurtEvtData.m_Num = hurtNum;
            flyNumHurtEvtData.m_SrcUnitID = desUnit.UnitId;
            flyNumHurtEvtData.m_isCritical = isCirtical;
            flyNumHurtEvtData.m_Porperty = porperty;
            flyNumHurtEvtData.m_isResist = isResist;
            SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumHurtEvtData);
        }

        AfterMakeHurtEvt afterHurtEvt = new AfterMakeHurtEvt();
        afterHurtEvt.Init(srcUnitId, desUnitId);
        if (srcUnit.m_unitType == UnitType.Army || srcUnit.m_unitType == UnitType.Building)
        {
            SingletonMgr.GetEventMgr().DispatchEvent(38, afterHurtEvt);
        }
            

        // This path does not record the earlier death state, so the kill event is dispatched
        // whenever the target is dead at this point, including when it was already dead before the
        // hit.
        if (desUnit.IsDeath())
        {
            
            if (FrameUtil.IsEditor())
            {
                Debug.Log("killTarget srcUnit " + srcUnit.UnitId + " desUnit " + desUnit.UnitId);
            }
            
            KillTargetEvt evt = new KillTargetEvt();
            evt.Init(srcUnit.UnitId, desUnit.UnitId);
            SingletonMgr.GetEventMgr().DispatchEvent(6, evt);
        }

        // Passive skill hits suppress event 39, so only active skills notify the skill-hurt
        // listeners.
        if(!isPassiveSkill)
        {
            if (srcUnit.m_unitType == UnitType.Army || srcUnit.m_unitType == UnitType.Building)
            {
                SingletonMgr.GetEventMgr().DispatchEvent(39, new SkillHurtEvt(srcUnitId, desUnitId));
            }
            
                
        }
        
    }

    /// <summary>
    /// Adds cureNum to the target's HP through SetHp with a SpellCure reason. The text shown is the
    /// measured HP change, so any limit SetHp imposes shows in the displayed number. The srcUnit id
    /// is passed only as the HP change source.
    /// </summary>
    public void SkillCureAndShow(int srcUnit, int desUnit, int cureNum, bool isCritical, string reasonStr)
    {
        UnitBase desUnitInfo = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnit);
        //把之前的血记了
        float lastHp = desUnitInfo.GetUnitBattleCalculateInfo().Hp;

        desUnitInfo.GetUnitBattleCalculateInfo().SetHp(srcUnit, desUnitInfo.GetUnitBattleCalculateInfo().Hp + cureNum, new HpChangeReson(EHpChangeReason.SpellCure), reasonStr);
        float currHp = desUnitInfo.GetUnitBattleCalculateInfo().Hp;

        // With Hp 900, cureNum 200 and SetHp capping at 1000, the text would read 100. With no cap
        // it reads 200.
        float cure = currHp - lastHp;

        FlyNumHurtEvtData cureFlyNumEvtData = new FlyNumHurtEvtData();
        cureFlyNumEvtData.m_SrcUnitID = desUnitInfo.UnitId;
        cureFlyNumEvtData.m_Num = (int)cure;
        cureFlyNumEvtData.m_Type = FlyNumEnum.CureWord;
        cureFlyNumEvtData.m_isCritical = isCritical;
        cureFlyNumEvtData.m_Porperty = Porperty.None;
        SingletonMgr.GetEventMgr().DispatchEvent(20259, cureFlyNumEvtData);
    }

    /// <summary>
    /// 战法复活的飘字和处理
    /// </summary>
    /// <param name="srcUnit"></param>
    /// <param name="desUnit"></param>
    /// <param name="cureNum"></param>
    /// <param name="isCritical"></param>
    /// <param name="reasonStr"></param>
    public void SkillRescursionAndShow(int srcUnit, int desUnit, int cureNum, bool isCritical, string reasonStr)
    {
        UnitBase desUnitInfo = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnit);
        //把之前的血记了
        float lastHp = desUnitInfo.GetUnitBattleCalculateInfo().Hp;

        // Same flow as SkillCureAndShow but tagged Resurrect. It adds to current HP, so a dead
        // unit at 0 receives cureNum.
        desUnitInfo.GetUnitBattleCalculateInfo().SetHp(srcUnit, desUnitInfo.GetUnitBattleCalculateInfo().Hp + cureNum, new HpChangeReson(EHpChangeReason.Resurrect), reasonStr);
        float currHp = desUnitInfo.GetUnitBattleCalculateInfo().Hp;

        float cure = currHp - lastHp;

        FlyNumHurtEvtData cureFlyNumEvtData = new FlyNumHurtEvtData();
        cureFlyNumEvtData.m_SrcUnitID = desUnitInfo.UnitId;
        cureFlyNumEvtData.m_Num = (int)cure;
        cureFlyNumEvtData.m_Type = FlyNumEnum.CureWord;
        cureFlyNumEvtData.m_isCritical = isCritical;
        cureFlyNumEvtData.m_Porperty = Porperty.None;
        SingletonMgr.GetEventMgr().DispatchEvent(20259, cureFlyNumEvtData);
    }

    /// <summary>
    /// Returns the attacker's element only when it has the advantage over the defender's element,
    /// otherwise None. The shown code uses the result only to tag hurt text, not to change damage.
    /// </summary>
    private Porperty CheckPorperty(int srcUnitID, int desUnitID)
    {
        UnitBase desUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnitID);
        UnitBase srcUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcUnitID);

        // Fire beats Thunder, Thunder beats Water and Water beats Fire, forming a three-way cycle.
        // Bright and Dark beat each other.
        switch (srcUnit.Property)
        {
            case Porperty.None:
                {
                    return Porperty.None;
                }
            case Porperty.Fire:
                {
                    if (desUnit.Property == Porperty.Thunder)
                    {
                        return Porperty.Fire;
                    }
                    else
                    {
                        return Porperty.None;
                    }
                }
            case Porperty.Water:
                {
                    if (desUnit.Property == Porperty.Fire)
                    {
                        return Porperty.Water;
                    }
                    else
                    {
                        return Porperty.None;
                    }
                }
            case Porperty.Thunder:
                {
                    if (desUnit.Property == Porperty.Water)
                    {
                        return Porperty.Thunder;
                    }
                    else
                    {
                        return Porperty.None;
                    }
                }

            case Porperty.Bright:
                {
                    if (desUnit.Property == Porperty.Dark)
                    {
                        return Porperty.Bright;
                    }
                    else
                    {
                        return Porperty.None;
                    }
                }
            case Porperty.Dark:
                {
                    if (desUnit.Property == Porperty.Bright)
                    {
                        return Porperty.Dark;
                    }
                    else
                    {
                        return Porperty.None;
                    }
                }
        }

        // Reached for any source property not listed in the switch, which also maps to None.
        return Porperty.None;
    }

}
