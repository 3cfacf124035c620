// Holds while the owner has more blood energy than battle energy.
public class PassiveSkillConditionRedMoreThanCangEnergy : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.GetRedEnergy) > GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.GetCangEnergy);
    }
}
