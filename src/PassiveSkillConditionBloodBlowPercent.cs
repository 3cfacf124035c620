// Holds while the owner's hp is below Par_1 percent.
public class PassiveSkillConditionBloodBlowPercent : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetHpPercent(m_selfUnitIndex) < m_conditionParam.m_param1;
    }
}
