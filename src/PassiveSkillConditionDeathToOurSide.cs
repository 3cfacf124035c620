// A unit on the owner's side dies (Target: the dead unit).
public class PassiveSkillConditionDeathToOurSide : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtKill };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return desUnitId != m_selfUnitIndex && IsSameSide(desUnitId);
    }

    protected override int GetEventTarget(int srcUnitId, int desUnitId)
    {
        return desUnitId;
    }
}
