// The owner's active skill reaches a unit.
public class PassiveSkillConditionSkillAtkTarget : PassiveSkillConditionAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtSkillHurt };
    }
}
