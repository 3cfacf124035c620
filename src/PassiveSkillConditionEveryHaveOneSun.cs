// Once for every Par_1 suns the owner holds.
public class PassiveSkillConditionEveryHaveOneSun : PassiveSkillConditionCountBase
{
    protected override int GetCount()
    {
        return GetInfo(m_selfUnitIndex).getSunlightNum() / System.Math.Max(m_conditionParam.m_param1, 1);
    }
}
