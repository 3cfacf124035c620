// Holds while the owner's side has a base standing.
public class PassiveSkillConditionBigHomeSelfSide : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSameSideTeamCount(ArmyType.None, LeaderFamily.enNone, true) > 0;
    }
}
