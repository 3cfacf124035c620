// The owner's common attack is a critical hit.
public class PassiveSkillConditionWhenCriticalHurt : PassiveSkillConditionAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtCritical };
    }
}
