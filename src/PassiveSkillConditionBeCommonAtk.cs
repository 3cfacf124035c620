// The owner takes a common attack.
public class PassiveSkillConditionBeCommonAtk : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeCommon };
    }
}
