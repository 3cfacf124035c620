using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks a skill's targets: the units in its area, then the ones its filter keeps.
/// </summary>
public class BattleSkillHelper
{
    /// <summary>
    /// A skill's area: the circle of this radius in front of its caster.
    /// </summary>
    private const float m_skillAreaRadius = 10f;
    private ModuleAstarBattle m_battleModule;

    public void Init(ModuleAstarBattle battleModule)
    {
        m_battleModule = battleModule;
    }

    public List<UnitBase> CalculateUnitListInArea(int srcUnitId, Vector3 skillDir)
    {
        UnitBase srcUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcUnitId);
        Vector3 center = srcUnit.LogicPos + skillDir.normalized * m_skillAreaRadius;
        List<UnitBase> result = new List<UnitBase>();
        foreach (UnitBase unit in m_battleModule.GetUnitMgr().GetUnitList())
        {
            if (!unit.IsDeath() && (unit.LogicPos - center).magnitude <= m_skillAreaRadius)
            {
                result.Add(unit);
            }
        }
        return result;
    }

    /// <summary>
    /// The living units a skill is cast on: those on the side its TargetEffect names, kept by its
    /// filter.
    /// </summary>
    public List<int> GetCastTargets(UnitBase caster, TDStruct.skillnew skillData)
    {
        List<int> args = GUtil.ConvertStrToIntList(skillData.TargetEffect);
        List<int> targets = new List<int>();
        foreach (UnitBase unit in m_battleModule.GetUnitMgr().GetTeamList())
        {
            if (!unit.IsDeath() && BuffAITriggerBase.IsCastTarget(caster, unit, (SkillTarget)args[0]))
            {
                targets.Add(unit.UnitId);
            }
        }
        bool isRandom;
        int firstType;
        TargetFilter(targets, (TargetFilterType)args[1], out isRandom, out firstType);
        return targets;
    }

    /// <summary>
    /// Keeps in unitIdList only the units the filter picks: a number of them at random, the one
    /// with the lowest or highest hp, or those of one arms.
    /// </summary>
    public void TargetFilter(List<int> unitIdList, TargetFilterType filterType, out bool isRandom, out int firstType)
    {
        isRandom = false;
        firstType = (int)filterType;
        UnitMgr unitMgr = m_battleModule.GetUnitMgr();
        if (filterType >= TargetFilterType.RandomOne && filterType <= TargetFilterType.RandomFive)
        {
            isRandom = true;
            while (unitIdList.Count > (int)filterType)
            {
                unitIdList.RemoveAt(LogicRandom.Random(0, unitIdList.Count));
            }
        }
        else if (filterType >= TargetFilterType.LowestHPPercent && filterType <= TargetFilterType.HighestHP)
        {
            int bestId = 0;
            float bestValue = 0;
            foreach (int unitId in unitIdList)
            {
                UnitBattleCalculateInfo info = unitMgr.GetUnitInAndOutBattle(unitId).GetUnitBattleCalculateInfo();
                bool isPercent = filterType == TargetFilterType.LowestHPPercent || filterType == TargetFilterType.HighestHPPercent;
                float value = isPercent ? info.GetHpPercent() : info.Hp;
                bool isLowest = filterType == TargetFilterType.LowestHPPercent || filterType == TargetFilterType.LowestHP;
                if (bestId == 0 || (isLowest ? value < bestValue : value > bestValue))
                {
                    bestId = unitId;
                    bestValue = value;
                }
            }
            unitIdList.Clear();
            if (bestId != 0)
            {
                unitIdList.Add(bestId);
            }
        }
        else if (filterType >= TargetFilterType.QingBing)
        {
            ArmyType[] armyTypes = { ArmyType.Qiangbing, ArmyType.Qibing, ArmyType.Yinyangshi, ArmyType.Paobing, ArmyType.Gongbing };
            ArmyType armyType = armyTypes[filterType - TargetFilterType.QingBing];
            unitIdList.RemoveAll(unitId => unitMgr.GetUnitInAndOutBattle(unitId).ArmyType != armyType);
        }
    }
}
