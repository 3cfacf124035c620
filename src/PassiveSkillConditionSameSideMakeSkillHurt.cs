// A unit on the owner's side deals skill damage (Target: the unit hit).
public class PassiveSkillConditionSameSideMakeSkillHurt : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtSkillHurt };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSameSide(srcUnitId);
    }

    protected override int GetEventTarget(int srcUnitId, int desUnitId)
    {
        return desUnitId;
    }
}
