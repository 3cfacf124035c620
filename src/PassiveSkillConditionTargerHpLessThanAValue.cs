// The owner attacks a unit whose hp is below Par_1 percent.
public class PassiveSkillConditionTargerHpLessThanAValue : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex && GetHpPercent(desUnitId) < m_conditionParam.m_param1;
    }
}
