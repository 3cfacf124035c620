// Holds while the owner's attack from behind is worked out.
public class PassiveSkillConditionBackAtkState : PassiveSkillConditionHitStateBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeBack, EvtAfterBack };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSelfAtk(srcUnitId, desUnitId);
    }
}
