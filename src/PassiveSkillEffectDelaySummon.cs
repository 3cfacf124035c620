using System.Collections.Generic;
using TDStruct;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// Summons one helper monster for the target's side shortly after activation, with stats scaled
/// from the side's average JiuZhou leader stats.
/// </summary>
public class PassiveSkillEffectDelaySummon : PassiveSkillEffectBase
{
    private bool m_invalid;

    private float m_time = 0.5f;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        // Once Summon has run, the effect stays inert even though it keeps receiving updates.
        if (this.m_invalid)
        {
            return;
        }
        this.m_time -= delta;
        if (this.m_time < 0f)
        {
            // Fires on the first update after 0.5 seconds have elapsed.
            this.Summon();
        }
    }

    public void Summon()
    {
        // Set before any early return so a failed or blocked summon is never retried.
        this.m_invalid = true;
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_desUnitIndex);
        // The per-side flag allows only one summon of this kind per side, however many units carry
        // the effect.
        if ((unitInAndOutBattle.SideId == SideIdType.Side1 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side1Summon) || (unitInAndOutBattle.SideId == SideIdType.Side2 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side2Summon))
        {
            return;
        }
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
        // Field 2 is the monster id list; fields from 3 on are per-count stat multiplier groups.
        if (array.Length < 3)
        {
            return;
        }
        List<int> list = GUtil.ConvertStrToIntList2(array[2]);
        int num = 0;
        int num2 = 0;
        List<UnitBase> unitList = this.m_battleModule.GetUnitMgr().GetUnitList();
        float num3 = 0f;
        float num4 = 0f;
        float num5 = 0f;
        float num6 = 0f;
        float num7 = 0f;
        for (int i = 0; i < unitList.Count; i++)
        {
            UnitBase unitBase = unitList[i];
            if (unitBase.SideId == unitInAndOutBattle.SideId && unitBase.m_leaderFamily == LeaderFamily.enJiuZhou)
            {
                num2++;
                num3 += unitBase.GetUnitBattleCalculateInfo().GetAtkBase();
                num4 += unitBase.GetUnitBattleCalculateInfo().GetSpellAtkBase();
                num5 += unitBase.GetUnitBattleCalculateInfo().GetDefBase();
                num6 += unitBase.GetUnitBattleCalculateInfo().GetSpellDefBase();
                num7 += unitBase.GetUnitBattleCalculateInfo().GetTotalHpBase();
            }
        }
        int num8 = 0;
        string[] array2 = null;
        // Picks the monster by how many JiuZhou units the side has, capped at the last list entry:
        // 3 units with 2 monster ids picks index 1.
        if (num2 > list.Count)
        {
            num8 = list.Count - 1;
        }
        else
        {
            num8 = num2 - 1;
        }
        // The multiplier group at index + 3 is optional; without it the monster keeps its table
        // stats.
        if (num8 < array.Length - 3)
        {
            array2 = array[num8 + 3].Split(new char[]
            {
                '|'
            });
        }
        num = list[num8];
        monster @struct = TDRoot.getTable("monster").GetStruct<monster>(num);
        AstarTeam astarTeam = unitInAndOutBattle as AstarTeam;
        BattleUnitInfo battleUnitInfo = BattleInfoConvertor.ConvertMonsterDataToLeaderInfo(@struct, GameConfig.SummonCreatureAIIndex);
        // Each stat is multiplier times the side average, e.g. 0.5 with ATK totals of 300 over 3
        // units gives 50.
        if (array2 != null && array2.Length >= 5)
        {
            battleUnitInfo.ATK = (int)(float.Parse(array2[0]) * num3 / (float)num2);
            battleUnitInfo.Spell = (int)(float.Parse(array2[1]) * num4 / (float)num2);
            battleUnitInfo.Defense = (int)(float.Parse(array2[2]) * num5 / (float)num2);
            battleUnitInfo.SpellDefense = (int)(float.Parse(array2[3]) * num6 / (float)num2);
            battleUnitInfo.TotalHp = (int)(float.Parse(array2[4]) * num7 / (float)num2);
            battleUnitInfo.CurrentHp = battleUnitInfo.TotalHp;
        }
        AstarTeam astarTeam2 = this.m_battleModule.GetUnitMgr().AddSummonTeam(unitInAndOutBattle.LogicPos, battleUnitInfo, unitInAndOutBattle.SideId, false);
        this.m_battleModule.GetEffectMgr().Play3dEffect(astarTeam2.LogicPos, EffectConfig.m_summonEffect, 5f, false);
        this.m_battleModule.GetBattleStatistic().AddSummonDic(this.m_srcUnitIndex, astarTeam2.UnitId);
        // The trailing 1 marks this as the unit summon; the building variant sends 2.
        FamilyEventData param = new FamilyEventData(unitInAndOutBattle.SideId, 1);
        SingletonMgr.GetEventMgr().DispatchEvent(53, param);
    }
}
