// The owner takes damage: a hit on it has been worked out.
public class PassiveSkillConditionBeAllHurt : PassiveSkillConditionBeAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommon, EvtAfterSkill };
    }
}
