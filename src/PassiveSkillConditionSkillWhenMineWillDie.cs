// The owner is hit down below Par_1 percent hp, once a battle.
public class PassiveSkillConditionSkillWhenMineWillDie : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommonHurt, EvtAfterSkillHurt };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return desUnitId == m_selfUnitIndex && GetActiveCount() == 0 && GetHpPercent(desUnitId) < m_conditionParam.m_param1;
    }
}
