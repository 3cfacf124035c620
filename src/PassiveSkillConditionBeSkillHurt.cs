// The owner takes skill damage.
public class PassiveSkillConditionBeSkillHurt : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterSkill };
    }
}
