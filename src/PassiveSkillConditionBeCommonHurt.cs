// The owner takes common attack damage.
public class PassiveSkillConditionBeCommonHurt : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommon };
    }
}
