// Once for every skull head the owner holds.
public class PassiveSkillConditionEveryHaveOneSkullHead : PassiveSkillConditionCountBase
{
    protected override int GetCount()
    {
        return GetEffectCount(m_selfUnitIndex, PassiveSkillEffectType.GetOneSkullHead);
    }
}
