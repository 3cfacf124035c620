// Holds while the owner's side has at least Par_1 leaders' teams alive.
public class PassiveSkillConditionHaveALLTeamCount : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSameSideTeamCount(ArmyType.None, LeaderFamily.enNone, false) >= m_conditionParam.m_param1;
    }
}
