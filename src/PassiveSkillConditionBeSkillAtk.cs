// The owner is hit by a skill.
public class PassiveSkillConditionBeSkillAtk : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeSkill };
    }
}
