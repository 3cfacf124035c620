using System.Collections.Generic;

/// <summary>
/// The source spends all its flames (its energy) to heal every living team of its side by value1
/// for each flame.
/// </summary>
public class PassiveSkillEffectFlameCureLeader : PassiveSkillEffectBase
{
    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase src = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        int flame = src.GetUnitBattleCalculateInfo().GetEnergy();
        if (flame <= 0)
        {
            return;
        }
        src.GetUnitBattleCalculateInfo().AddEnergy(-flame);
        List<AstarTeam> teamList = m_battleModule.GetUnitMgr().GetTeamList();
        for (int i = 0; i < teamList.Count; i++)
        {
            if (teamList[i].SideId == src.SideId && !teamList[i].IsDeath())
            {
                m_battleModule.GetAtkCalculator().SkillCureAndShow(m_srcUnitIndex, teamList[i].UnitId, (int)(m_effectParam.m_value1 * flame), false, m_effectParam.m_talentSkillName);
            }
        }
    }
}
