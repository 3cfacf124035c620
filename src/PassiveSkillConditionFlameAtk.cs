// The owner makes a common attack while it holds a flame.
public class PassiveSkillConditionFlameAtk : PassiveSkillConditionCommonAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.AddFlameNum) > 0;
    }
}
