// A unit on the owner's side loses suns (Target: that unit).
public class PassiveSkillConditionSameSideSunReduce : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtSunReduce };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSameSide(srcUnitId);
    }
}
