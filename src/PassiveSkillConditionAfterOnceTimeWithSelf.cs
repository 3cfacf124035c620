// The owner's first attack once Par_1 seconds of battle have passed.
public class PassiveSkillConditionAfterOnceTimeWithSelf : PassiveSkillConditionAllAtk
{
    private float m_time;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        m_time += delta;
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex && GetActiveCount() == 0 && m_time >= m_conditionParam.m_param1;
    }
}
