using System.Collections.Generic;

/// <summary>
/// Every normal and skill hit of the battle, in order.
/// </summary>
public class BattleStatistic
{
    public List<AtkHistory> m_atkHistoryList = new List<AtkHistory>();
    public List<SkillHurtHistory> m_skillAtkHistoryList = new List<SkillHurtHistory>();
    /// <summary>
    /// The units each unit summoned.
    /// </summary>
    public Dictionary<int, List<int>> m_summonDic = new Dictionary<int, List<int>>();

    public void AddSummonDic(int srcUnitId, int summonUnitId)
    {
        if (!m_summonDic.ContainsKey(srcUnitId))
        {
            m_summonDic[srcUnitId] = new List<int>();
        }
        m_summonDic[srcUnitId].Add(summonUnitId);
    }
}
