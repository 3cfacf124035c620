// Holds on the nearest enemy while it stays the nearest (Target: that enemy).
public class PassiveSkillConditionNearestEnemyTarget : PassiveSkillConditionTriggerBase
{
    private int m_targetId;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        UnitBase nearest = GetSelf().IsDeath() ? null : m_battleModule.GetUnitMgr().GetNearestEnemy(GetSelf());
        int targetId = nearest == null ? 0 : nearest.UnitId;
        if (targetId == m_targetId)
        {
            return;
        }
        DeactivateKept();
        m_targetId = targetId;
        if (targetId != 0)
        {
            ActivateKept(targetId);
        }
    }
}
