/// <summary>
/// Shared base of the timed conditions: battle time counts while IsCounting holds, and when it
/// reaches GetSeconds (Par_1 by default) the effects fire, once or, if IsRepeat, every period.
/// </summary>
public class PassiveSkillConditionTimerBase : PassiveSkillConditionTriggerBase
{
    private float m_time;
    private bool m_isDone;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (m_isDone || GetSelf().IsDeath() || !IsCounting())
        {
            return;
        }
        m_time += delta;
        if (m_time < GetSeconds())
        {
            return;
        }
        m_time -= GetSeconds();
        m_isDone = !IsRepeat();
        Fire(true, 0);
    }

    protected virtual float GetSeconds()
    {
        return m_conditionParam.m_param1;
    }

    protected virtual bool IsRepeat()
    {
        return false;
    }

    protected virtual bool IsCounting()
    {
        return true;
    }
}
