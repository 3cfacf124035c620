// The owner makes a common attack while it is in the lightning state.
public class PassiveSkillConditionWhenSelfSelfLightningStateATK : PassiveSkillConditionCommonAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.SelfLightningState) > 0;
    }
}
