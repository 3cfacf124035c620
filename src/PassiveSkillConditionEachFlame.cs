// Once for every flame the owner holds.
public class PassiveSkillConditionEachFlame : PassiveSkillConditionCountBase
{
    protected override int GetCount()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.AddFlameNum);
    }
}
