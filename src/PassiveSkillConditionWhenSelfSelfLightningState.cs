// Holds while the owner is in the lightning state.
public class PassiveSkillConditionWhenSelfSelfLightningState : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.SelfLightningState) > 0;
    }
}
