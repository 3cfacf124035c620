using System.Collections.Generic;
using TDStruct;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// Same as the delayed summon but with its own per-side flag, a spawn point offset along z, and
/// event kind 2.
/// </summary>
public class PassiveSkillEffectDelaySummonBuild : PassiveSkillEffectBase
{
    private bool m_invalid;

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
            this.Summon();
        }
    }

    public void Summon()
    {
        // Set first so the summon is attempted only once, even when it returns early.
        this.m_invalid = true;
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_desUnitIndex);
        // Uses the SummonBuild flags, so one unit summon and one building summon can coexist per
        // side.
        if ((unitInAndOutBattle.SideId == SideIdType.Side1 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side1SummonBuild) || (unitInAndOutBattle.SideId == SideIdType.Side2 && this.m_battleModule.GetPassiveSkillMgr().GetOnlyAuraEffectMsg().m_side2SummonBuild))
        {
            return;
        }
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
        // Field 2 holds monster ids; fields from 3 on are optional "atk|spell|def|spellDef|hp"
        // multipliers.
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
        // Index is JiuZhou unit count minus one, clamped to the last monster id.
        if (num2 > list.Count)
        {
            num8 = list.Count - 1;
        }
        else
        {
            num8 = num2 - 1;
        }
        // No multiplier group for this index leaves the monster's table stats unchanged.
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
        Vector3 logicPos = unitInAndOutBattle.LogicPos;
        // Side1 spawns 10 units forward on z, Side2 10 back, so each side places it on its own
        // front.
        int num9 = 10;
        if (unitInAndOutBattle.SideId == SideIdType.Side2)
        {
            num9 = -10;
        }
        logicPos.z += (float)num9;
        BattleUnitInfo battleUnitInfo = BattleInfoConvertor.ConvertMonsterDataToLeaderInfo(@struct, GameConfig.SummonCreatureAIIndex);
        if (array2 != null && array2.Length >= 5)
        {
            // Stats are multiplier times side average, e.g. 2 times 900 total HP over 3 units
            // gives 600.
            battleUnitInfo.ATK = (int)(float.Parse(array2[0]) * num3 / (float)num2);
            battleUnitInfo.Spell = (int)(float.Parse(array2[1]) * num4 / (float)num2);
            battleUnitInfo.Defense = (int)(float.Parse(array2[2]) * num5 / (float)num2);
            battleUnitInfo.SpellDefense = (int)(float.Parse(array2[3]) * num6 / (float)num2);
            battleUnitInfo.TotalHp = (int)(float.Parse(array2[4]) * num7 / (float)num2);
            battleUnitInfo.CurrentHp = battleUnitInfo.TotalHp;
        }
        AstarTeam astarTeam2 = this.m_battleModule.GetUnitMgr().AddSummonTeam(logicPos, battleUnitInfo, unitInAndOutBattle.SideId, false);
        this.m_battleModule.GetEffectMgr().Play3dEffect(astarTeam2.LogicPos, EffectConfig.m_summonEffect, 5f, false);
        this.m_battleModule.GetBattleStatistic().AddSummonDic(this.m_srcUnitIndex, astarTeam2.UnitId);
        FamilyEventData param = new FamilyEventData(unitInAndOutBattle.SideId, 2);
        SingletonMgr.GetEventMgr().DispatchEvent(53, param);
    }
}
