/// <summary>
/// Shared base of the "for every one" conditions: each frame it reads GetCount, activates the
/// effects once for each unit the count grew by and takes one activation back for each it fell by.
/// </summary>
public class PassiveSkillConditionCountBase : PassiveSkillConditionTriggerBase
{
    private int m_count;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        int count = GetSelf().IsDeath() ? 0 : GetCount();
        for (; m_count < count; m_count++)
        {
            Fire(true, 0);
        }
        for (; m_count > count; m_count--)
        {
            Fire(false, 0);
        }
    }

    protected virtual int GetCount()
    {
        return 0;
    }
}
