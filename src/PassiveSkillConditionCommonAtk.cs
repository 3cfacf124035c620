// The owner makes a common attack.
public class PassiveSkillConditionCommonAtk : PassiveSkillConditionAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeCommon };
    }
}
