// Once for every Par_1 percent of its hp the owner has lost.
public class PassiveSkillConditionSelfHurtHpPercent : PassiveSkillConditionCountBase
{
    protected override int GetCount()
    {
        return (int)((100 - GetHpPercent(m_selfUnitIndex)) / System.Math.Max(m_conditionParam.m_param1, 1));
    }
}
