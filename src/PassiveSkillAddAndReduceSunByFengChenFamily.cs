/*
 * When the effect turns on, sunlight flows to the source from each other living Fengchen unit in
 * the unit list, one unit at a time.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The source takes up to value1 sunlight from every other living Fengchen unit.
/// </summary>
public class PassiveSkillAddAndReduceSunByFengChenFamily : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBattleCalculateInfo srcInfo = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).GetUnitBattleCalculateInfo();
        List<UnitBase> unitList = m_battleModule.GetUnitMgr().GetUnitList();
        for (int i = 0; i < unitList.Count; i++)
        {
            UnitBase unit = unitList[i];
            // Leaving out the source keeps it from taking its own sunlight.
            if (unit.UnitId != m_srcUnitIndex && !unit.IsDeath() && unit.m_leaderFamily == LeaderFamily.enFengchen)
            {
                UnitBattleCalculateInfo info = unit.GetUnitBattleCalculateInfo();
                // With value1 3.7 and a unit holding 5, (int)3.7 is 3, so 3 moves; if the unit
                // holds 2, only 2 moves.
                int sun = Mathf.Min(info.getSunlightNum(), (int)m_effectParam.m_value1);
                info.setSunlightNum(info.getSunlightNum() - sun);
                srcInfo.setSunlightNum(srcInfo.getSunlightNum() + sun);
            }
        }
    }
}
