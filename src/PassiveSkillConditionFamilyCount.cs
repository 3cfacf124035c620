// Holds while the owner's side has at least Par_2 teams of the family Par_1 names.
public class PassiveSkillConditionFamilyCount : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSameSideTeamCount(ArmyType.None, (LeaderFamily)m_conditionParam.m_param1, false) >= m_conditionParam.m_param2;
    }
}
