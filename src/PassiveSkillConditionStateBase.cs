/// <summary>
/// Shared base of the conditions that hold while a state lasts: each frame it asks IsOn, activates
/// the effects when the state begins and takes them back when it ends.
/// </summary>
public class PassiveSkillConditionStateBase : PassiveSkillConditionTriggerBase
{
    private bool m_isOn;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        bool isOn = !GetSelf().IsDeath() && IsOn();
        if (isOn == m_isOn)
        {
            return;
        }
        m_isOn = isOn;
        if (isOn)
        {
            ActivateKept(GetStateTarget());
        }
        else
        {
            DeactivateKept();
        }
    }

    protected virtual bool IsOn()
    {
        return false;
    }

    /// <summary>
    /// The unit the effects' Target means while the state holds.
    /// </summary>
    protected virtual int GetStateTarget()
    {
        return 0;
    }
}
