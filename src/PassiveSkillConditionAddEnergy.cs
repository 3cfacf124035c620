// The owner's energy reaches Par_1.
public class PassiveSkillConditionAddEnergy : PassiveSkillConditionAddAngry
{
    /// <summary>
    /// Fires only when the value crosses Par_1 upward, not while it stays above it.
    /// </summary>
    protected override bool IsMatch(float lastValue, float value)
    {
        return lastValue < m_conditionParam.m_param1 && value >= m_conditionParam.m_param1;
    }
}
