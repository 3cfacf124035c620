// The owner's first common attack after it has cast its skill.
public class PassiveSkillConditionAfterCastSkillWithAtk : PassiveSkillConditionTriggerBase
{
    private bool m_hasCast;

    protected override int[] GetEventIds()
    {
        return new int[] { EvtCast, EvtBeforeCommon };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        if (srcUnitId != m_selfUnitIndex)
        {
            return false;
        }
        bool isMatch = eventId == EvtBeforeCommon && m_hasCast;
        m_hasCast = eventId == EvtCast;
        return isMatch;
    }
}
