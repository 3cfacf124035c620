// Holds while the owner's side has at least Par_1 buildings standing.
public class PassiveSkillConditionSameSideConstruct : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSameSideTeamCount(ArmyType.None, LeaderFamily.enNone, true) >= m_conditionParam.m_param1;
    }
}
