// The owner makes a common attack on a unit whose hp is above Par_1 percent.
public class PassiveSkillConditionCommonAtkWhenTargerHp : PassiveSkillConditionCommonAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex && GetHpPercent(desUnitId) > m_conditionParam.m_param1;
    }
}
