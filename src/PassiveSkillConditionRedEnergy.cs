// The owner gains blood energy.
public class PassiveSkillConditionRedEnergy : PassiveSkillConditionValueChangeBase
{
    protected override float GetValue()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.GetRedEnergy);
    }
}
