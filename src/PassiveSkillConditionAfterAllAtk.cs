// One of the owner's attacks is done: its damage is dealt.
public class PassiveSkillConditionAfterAllAtk : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommonHurt, EvtAfterSkillHurt };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSelfAtk(srcUnitId, desUnitId);
    }
}
