// Holds while the owner's common attack is worked out.
public class PassiveSkillConditionDuringMemberActionAndCalculateAtk : PassiveSkillConditionHitStateBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeCommon, EvtAfterCommon };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSelfAtk(srcUnitId, desUnitId);
    }
}
