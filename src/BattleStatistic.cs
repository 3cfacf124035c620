using System.Collections.Generic;

/// <summary>
/// Every normal and skill hit of the battle, in order.
/// </summary>
public class BattleStatistic
{
    public List<AtkHistory> m_atkHistoryList = new List<AtkHistory>();
    public List<SkillHurtHistory> m_skillAtkHistoryList = new List<SkillHurtHistory>();
}
