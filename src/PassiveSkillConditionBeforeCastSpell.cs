// The owner begins to cast its skill.
public class PassiveSkillConditionBeforeCastSpell : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtCast };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex;
    }
}
