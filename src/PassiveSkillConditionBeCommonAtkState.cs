// Holds while a common attack on the owner is worked out.
public class PassiveSkillConditionBeCommonAtkState : PassiveSkillConditionHitStateBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeCommon, EvtAfterCommon };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSelfBeAtk(srcUnitId, desUnitId);
    }
}
