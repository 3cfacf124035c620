// Holds while the owner is building with hp below Par_1 percent.
public class PassiveSkillConditionInConstructionAndHpBlow : PassiveSkillConditionInConstruction
{
    protected override bool IsOn()
    {
        return base.IsOn() && GetHpPercent(m_selfUnitIndex) < m_conditionParam.m_param1;
    }
}
