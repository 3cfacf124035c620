// A leader's team on the owner's side dies.
public class PassiveSkillConditionSameSideTeamDie : PassiveSkillConditionDeathToOurSide
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetUnit(desUnitId) is AstarTeam && !GetUnit(desUnitId).IsSummoned();
    }
}
