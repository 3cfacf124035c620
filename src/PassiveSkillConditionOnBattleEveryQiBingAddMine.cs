// Once for every cavalry team alive on the owner's side.
public class PassiveSkillConditionOnBattleEveryQiBingAddMine : PassiveSkillConditionCountBase
{
    protected override int GetCount()
    {
        return GetSameSideTeamCount(ArmyType.Qibing, LeaderFamily.enNone, false);
    }
}
