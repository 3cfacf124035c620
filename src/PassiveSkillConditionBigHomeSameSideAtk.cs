// A building on the owner's side is hit (Target: the attacker).
public class PassiveSkillConditionBigHomeSameSideAtk : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommonHurt, EvtAfterSkillHurt };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSameSide(desUnitId) && GetUnit(desUnitId).IsBigHome();
    }
}
