// The owner's sun count changes.
public class PassiveSkillConditionSunChange : PassiveSkillConditionValueChangeBase
{
    protected override float GetValue()
    {
        return GetInfo(m_selfUnitIndex).getSunlightNum();
    }

    /// <summary>
    /// Matches any change in the sun count, up or down; an unchanged count matches nothing.
    /// </summary>
    protected override bool IsMatch(float lastValue, float value)
    {
        return value != lastValue;
    }
}
