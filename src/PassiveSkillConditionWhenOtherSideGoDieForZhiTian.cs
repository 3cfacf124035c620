// While the owner lives, an enemy leader's team dies.
public class PassiveSkillConditionWhenOtherSideGoDieForZhiTian : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtKill };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsEnemy(desUnitId) && GetUnit(desUnitId) is AstarTeam && !GetUnit(desUnitId).IsSummoned();
    }
}
