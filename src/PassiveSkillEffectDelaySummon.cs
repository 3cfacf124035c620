/*
 * Summons one monster team at the target unit's position shortly after the effect starts. OnUpdate
 * counts m_time down and calls Summon. Summon sets m_invalid first, so the countdown stops whether
 * or not a monster appears. Each side has a flag on the passive skill manager's shared aura
 * message, and once that flag is set, later Summon calls for the same side return early. The
 * monster id and optional stat multipliers come from m_param, chosen by how many JiuZhou-family
 * units the side has. Afterwards Summon plays the spawn effect, records the summon under the
 * source unit and dispatches event 53.
 */
using System.Collections.Generic;
using TDStruct;
using Tuner.Data;
using UnityEngine;

public class PassiveSkillEffectDelaySummon : PassiveSkillEffectBase
{
    private bool m_invalid;

    /// <summary>
    /// Delay in seconds before the summon; OnUpdate counts it down.
    /// </summary>
    private float m_time = 0.5f;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (this.m_invalid)
        {
            return;
        }
        this.m_time -= delta;
        // The summon fires on the first update that takes m_time strictly below zero; landing
        // exactly on zero does not fire it.
        if (this.m_time < 0f)
        {
            this.Summon();
        }
    }

    public void Summon()
    {
        // This is set before any early return, so each instance attempts at most one summon, even
        // when the side is already blocked or m_param is too short.
        this.m_invalid = true;
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_desUnitIndex);
        if ((unitInAndOutBattle.SideId == SideIdType.Side1 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side1Summon) || (unitInAndOutBattle.SideId == SideIdType.Side2 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side2Summon))
        {
            return;
        }
        // The side's flag is set before m_param is checked, so an m_param with fewer than three
        // entries still uses up that side's summon.
        if (unitInAndOutBattle.SideId == SideIdType.Side1)
        {
            this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side1Summon = true;
        }
        if (unitInAndOutBattle.SideId == SideIdType.Side2)
        {
            this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side2Summon = true;
        }
        string[] array = this.m_effectParam.m_param.Split(new char[]
        {
            ','
        });
        if (array.Length < 3)
        {
            return;
        }
        // array[2] holds the list of monster ids. Entries from array[3] on hold one '|'-separated
        // multiplier group per index of that list.
        List<int> list = GUtil.ConvertStrToIntList2(array[2]);
        int num = 0;
        int jiuZhouCount = 0;
        List<UnitBase> unitList = this.m_battleModule.GetUnitMgr().GetUnitList();
        float atkSum = 0f;
        float spellAtkSum = 0f;
        float defSum = 0f;
        float spellDefSum = 0f;
        float hpSum = 0f;
        for (int i = 0; i < unitList.Count; i++)
        {
            UnitBase unitBase = unitList[i];
            // Every JiuZhou unit on the side counts here, with no death or unit-type check, and
            // each adds its base stats to the sums.
            if (unitBase.SideId == unitInAndOutBattle.SideId && unitBase.m_leaderFamily == LeaderFamily.enJiuZhou)
            {
                jiuZhouCount++;
                atkSum += unitBase.GetUnitBattleCalculateInfo().GetAtkBase();
                spellAtkSum += unitBase.GetUnitBattleCalculateInfo().GetSpellAtkBase();
                defSum += unitBase.GetUnitBattleCalculateInfo().GetDefBase();
                spellDefSum += unitBase.GetUnitBattleCalculateInfo().GetSpellDefBase();
                hpSum += unitBase.GetUnitBattleCalculateInfo().GetTotalHpBase();
            }
        }
        int monsterIndex = 0;
        string[] multipliers = null;
        // The index follows the JiuZhou count but is clamped to the last id. Example: with 3 ids,
        // 5 JiuZhou units pick index 2, and 2 units pick index 1.
        if (jiuZhouCount > list.Count)
        {
            monsterIndex = list.Count - 1;
        }
        else
        {
            monsterIndex = jiuZhouCount - 1;
        }
        // If the chosen index has no multiplier group in m_param, multipliers stays null and the
        // monster keeps its table stats.
        if (monsterIndex < array.Length - 3)
        {
            multipliers = array[monsterIndex + 3].Split(new char[]
            {
                '|'
            });
        }
        num = list[monsterIndex];
        monster @struct = TDRoot.getTable("monster").GetStruct<monster>(num);
        AstarTeam astarTeam = unitInAndOutBattle as AstarTeam;
        BattleUnitInfo battleUnitInfo = BattleInfoConvertor.ConvertMonsterDataToLeaderInfo(@struct, GameConfig.SummonCreatureAIIndex);
        // A group needs at least five values, in the order attack, spell attack, defense, spell
        // defense, HP. Each stat becomes multiplier × the side's average. Example: 0.8 × 3000
        // attack summed over 3 units gives ATK 800. CurrentHp is set to TotalHp so the summon
        // starts at full health.
        if (multipliers != null && multipliers.Length >= 5)
        {
            battleUnitInfo.ATK = (int)(float.Parse(multipliers[0]) * atkSum / (float)jiuZhouCount);
            battleUnitInfo.Spell = (int)(float.Parse(multipliers[1]) * spellAtkSum / (float)jiuZhouCount);
            battleUnitInfo.Defense = (int)(float.Parse(multipliers[2]) * defSum / (float)jiuZhouCount);
            battleUnitInfo.SpellDefense = (int)(float.Parse(multipliers[3]) * spellDefSum / (float)jiuZhouCount);
            battleUnitInfo.TotalHp = (int)(float.Parse(multipliers[4]) * hpSum / (float)jiuZhouCount);
            battleUnitInfo.CurrentHp = battleUnitInfo.TotalHp;
        }
        // Side and position come from the target unit (m_desUnitIndex), while the summon is
        // recorded under m_srcUnitIndex below.
        AstarTeam summonTeam = this.m_battleModule.GetUnitMgr().AddSummonTeam(unitInAndOutBattle.LogicPos, battleUnitInfo, unitInAndOutBattle.SideId, false);
        this.m_battleModule.GetEffectMgr().Play3dEffect(summonTeam.LogicPos, EffectConfig.m_summonEffect, 5f, false);
        this.m_battleModule.GetBattleStatistic().AddSummonDic(this.m_srcUnitIndex, summonTeam.UnitId);
        // The value 1 tags this plain summon; the building variant sends 2 with the same event id.
        FamilyEventData param = new FamilyEventData(unitInAndOutBattle.SideId, 1);
        SingletonMgr.GetEventMgr().DispatchEvent(53, param);
    }
}
