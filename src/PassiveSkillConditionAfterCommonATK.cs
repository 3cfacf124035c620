// The owner's common attack damage has been worked out.
public class PassiveSkillConditionAfterCommonATK : PassiveSkillConditionAfterAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommon };
    }
}
