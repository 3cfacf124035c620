// The owner attacks a unit from behind.
public class PassiveSkillConditionBackAtk : PassiveSkillConditionAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeBack };
    }
}
