// Holds while the owner has more battle energy than blood energy.
public class PassiveSkillConditionCangMoreThanRedEnergy : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.GetCangEnergy) > GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.GetRedEnergy);
    }
}
