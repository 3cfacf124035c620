/// <summary>
/// Shared base of the conditions that fire when a value changes: each frame it reads GetValue and
/// fires when IsMatch accepts the step from the last value to this one (by default a rise).
/// </summary>
public class PassiveSkillConditionValueChangeBase : PassiveSkillConditionTriggerBase
{
    private float m_value;

    public override void Init(PassiveSkillMgr passiveSkillMgr, int teamIndex, PassiveSkillConditionParam conditionParam)
    {
        base.Init(passiveSkillMgr, teamIndex, conditionParam);
        m_value = GetValue();
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (GetSelf().IsDeath())
        {
            return;
        }
        float value = GetValue();
        if (IsMatch(m_value, value))
        {
            Fire(true, 0);
        }
        m_value = value;
    }

    protected virtual float GetValue()
    {
        return 0;
    }

    protected virtual bool IsMatch(float lastValue, float value)
    {
        return value > lastValue;
    }
}
