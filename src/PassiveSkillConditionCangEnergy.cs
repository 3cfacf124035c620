// The owner gains battle energy.
public class PassiveSkillConditionCangEnergy : PassiveSkillConditionValueChangeBase
{
    protected override float GetValue()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.GetCangEnergy);
    }
}
