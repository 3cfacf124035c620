using System.Collections.Generic;

// Once for every Par_1 percent of its total hp the owner has taken in damage this battle.
public class PassiveSkillConditionTotalHurtPercent : PassiveSkillConditionCountBase
{
    protected override int GetCount()
    {
        float hurt = 0;
        List<AtkHistory> atkList = m_battleModule.GetBattleStatistic().m_atkHistoryList;
        for (int i = 0; i < atkList.Count; i++)
        {
            hurt += atkList[i].m_desUnitId == m_selfUnitIndex ? atkList[i].m_hurt : 0;
        }
        List<SkillHurtHistory> skillList = m_battleModule.GetBattleStatistic().m_skillAtkHistoryList;
        for (int i = 0; i < skillList.Count; i++)
        {
            hurt += skillList[i].m_desUnitId == m_selfUnitIndex ? skillList[i].m_hurt : 0;
        }
        return (int)(hurt * 100 / GetInfo(m_selfUnitIndex).TotalHp / System.Math.Max(m_conditionParam.m_param1, 1));
    }
}
