using System.Collections.Generic;

// Holds while a leader's team on the owner's side is below Par_1 percent hp (Target: that team).
public class PassiveSkillConditionHaveOneLeaderGoDie : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetStateTarget() != 0;
    }

    protected override int GetStateTarget()
    {
        List<AstarTeam> teams = m_battleModule.GetUnitMgr().GetTeamList();
        for (int i = 0; i < teams.Count; i++)
        {
            AstarTeam team = teams[i];
            if (IsSameSide(team.UnitId) && !team.IsDeath() && !team.IsBigHome() && GetHpPercent(team.UnitId) < m_conditionParam.m_param1)
            {
                return team.UnitId;
            }
        }
        return 0;
    }
}
