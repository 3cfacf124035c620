// Holds while the owner holds at least Par_1 seals.
public class PassiveSkillConditionMouShen_All : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetInfo(m_selfUnitIndex).m_sealNum >= m_conditionParam.m_param1;
    }
}
