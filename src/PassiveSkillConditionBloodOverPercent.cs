// Holds while the owner's hp is above Par_1 percent.
public class PassiveSkillConditionBloodOverPercent : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetHpPercent(m_selfUnitIndex) > m_conditionParam.m_param1;
    }
}
