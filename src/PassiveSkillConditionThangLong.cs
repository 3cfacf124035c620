// Holds while the owner's team is the last one alive on its side.
public class PassiveSkillConditionThangLong : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSameSideTeamCount(ArmyType.None, LeaderFamily.enNone, false) == 1;
    }
}
