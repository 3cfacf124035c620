// The owner is attacked from behind.
public class PassiveSkillConditionBeBackAtk : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeBack };
    }
}
