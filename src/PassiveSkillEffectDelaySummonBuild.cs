/*
 * Summons one monster team near the target unit after a short delay, using its own per-side flags
 * (m_side1SummonBuild, m_side2SummonBuild), so it is blocked separately from the plain summon.
 * OnUpdate counts m_time down and calls Summon, which marks the instance spent before anything
 * else. The monster id and optional stat multipliers are chosen from m_param by the side's
 * JiuZhou-family count, as in the plain summon. The spawn point is moved 10 along z from the
 * target, and event 53 is dispatched with 2.
 */
using System.Collections.Generic;
using TDStruct;
using Tuner.Data;
using UnityEngine;

public class PassiveSkillEffectDelaySummonBuild : PassiveSkillEffectBase
{
    private bool m_invalid;

    /// <summary>
    /// Seconds left before Summon runs; it is decremented by each update's delta.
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
        if (this.m_time < 0f)
        {
            // Summon runs once, when m_time first drops strictly below zero.
            this.Summon();
        }
    }

    public void Summon()
    {
        // Marking the instance spent before the checks stops OnUpdate from retrying, even if this
        // attempt returns early.
        this.m_invalid = true;
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_desUnitIndex);
        if ((unitInAndOutBattle.SideId == SideIdType.Side1 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side1SummonBuild) || (unitInAndOutBattle.SideId == SideIdType.Side2 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side2SummonBuild))
        {
            return;
        }
        // The building flag is claimed before m_param is validated, so a malformed m_param still
        // blocks later building summons for that side.
        if (unitInAndOutBattle.SideId == SideIdType.Side1)
        {
            this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side1SummonBuild = true;
        }
        if (unitInAndOutBattle.SideId == SideIdType.Side2)
        {
            this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side2SummonBuild = true;
        }
        string[] array = this.m_effectParam.m_param.Split(new char[]
        {
            ','
        });
        if (array.Length < 3)
        {
            return;
        }
        // array[2] is the id list; multiplier groups begin at array[3], one for each id index.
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
            // Dead and alive JiuZhou units on the side are both counted and summed.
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
        // With more JiuZhou units than ids, the last id is used; otherwise the id at position
        // count - 1. Example: 2 units with 4 ids pick index 1.
        if (jiuZhouCount > list.Count)
        {
            monsterIndex = list.Count - 1;
        }
        else
        {
            monsterIndex = jiuZhouCount - 1;
        }
        // With no group at array[index + 3], the summon keeps the monster table's stats.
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
        Vector3 logicPos = unitInAndOutBattle.LogicPos;
        // Side2 spawns 10 units toward -z and every other side spawns toward +z. Example: a Side2
        // target at z = 40 gives a spawn at z = 30.
        int zOffset = 10;
        if (unitInAndOutBattle.SideId == SideIdType.Side2)
        {
            zOffset = -10;
        }
        logicPos.z += (float)zOffset;
        BattleUnitInfo battleUnitInfo = BattleInfoConvertor.ConvertMonsterDataToLeaderInfo(@struct, GameConfig.SummonCreatureAIIndex);
        // All five multipliers must be present. Each stat becomes multiplier × sum / count; for
        // example 1.5 × 9000 HP over 3 units gives 4500, which is also the starting HP.
        if (multipliers != null && multipliers.Length >= 5)
        {
            battleUnitInfo.ATK = (int)(float.Parse(multipliers[0]) * atkSum / (float)jiuZhouCount);
            battleUnitInfo.Spell = (int)(float.Parse(multipliers[1]) * spellAtkSum / (float)jiuZhouCount);
            battleUnitInfo.Defense = (int)(float.Parse(multipliers[2]) * defSum / (float)jiuZhouCount);
            battleUnitInfo.SpellDefense = (int)(float.Parse(multipliers[3]) * spellDefSum / (float)jiuZhouCount);
            battleUnitInfo.TotalHp = (int)(float.Parse(multipliers[4]) * hpSum / (float)jiuZhouCount);
            battleUnitInfo.CurrentHp = battleUnitInfo.TotalHp;
        }
        // The summon uses the shifted position but the target's side.
        AstarTeam summonTeam = this.m_battleModule.GetUnitMgr().AddSummonTeam(logicPos, battleUnitInfo, unitInAndOutBattle.SideId, false);
        this.m_battleModule.GetEffectMgr().Play3dEffect(summonTeam.LogicPos, EffectConfig.m_summonEffect, 5f, false);
        this.m_battleModule.GetBattleStatistic().AddSummonDic(this.m_srcUnitIndex, summonTeam.UnitId);
        // The value 2 marks this as the building summon for listeners of event 53.
        FamilyEventData param = new FamilyEventData(unitInAndOutBattle.SideId, 2);
        SingletonMgr.GetEventMgr().DispatchEvent(53, param);
    }
}
