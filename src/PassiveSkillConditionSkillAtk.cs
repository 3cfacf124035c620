// The owner hits with a skill.
public class PassiveSkillConditionSkillAtk : PassiveSkillConditionAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeSkill };
    }
}
