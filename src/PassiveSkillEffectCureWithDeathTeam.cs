using System.Collections.Generic;

/// <summary>
/// Brings back up to value1 dead teams of the source's side, each with value2 of its maximum hp.
/// </summary>
public class PassiveSkillEffectCureWithDeathTeam : PassiveSkillEffectResurrectHp
{
    protected override void ResurrectTargets(int unitId)
    {
        SideIdType sideId = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).SideId;
        List<AstarTeam> teamList = m_battleModule.GetUnitMgr().GetTeamList();
        int count = (int)m_effectParam.m_value1;
        for (int i = 0; i < teamList.Count && count > 0; i++)
        {
            if (teamList[i].SideId == sideId && teamList[i].IsDeath())
            {
                Resurrect(teamList[i], m_effectParam.m_value2);
                count--;
            }
        }
    }
}
