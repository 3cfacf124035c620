// Every Par_1-th hit the owner deals.
public class PassiveSkillConditionAtkNum : PassiveSkillConditionTriggerBase
{
    private int m_count;

    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommonHurt, EvtAfterSkillHurt };
    }

    /// <summary>
    /// Counts each accepted hit; with Par_1 3, hits 3, 6 and 9 match.
    /// </summary>
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        if (!IsCounted(srcUnitId, desUnitId))
        {
            return false;
        }
        m_count++;
        // A Par_1 below 1 counts as 1, so every counted hit matches and the divisor is never zero.
        return m_count % System.Math.Max(m_conditionParam.m_param1, 1) == 0;
    }

    protected virtual bool IsCounted(int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex;
    }
}
