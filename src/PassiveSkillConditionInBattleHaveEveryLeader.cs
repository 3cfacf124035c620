// Once for every leader's team alive on the owner's side.
public class PassiveSkillConditionInBattleHaveEveryLeader : PassiveSkillConditionCountBase
{
    protected override int GetCount()
    {
        return GetSameSideTeamCount(ArmyType.None, LeaderFamily.enNone, false);
    }
}
