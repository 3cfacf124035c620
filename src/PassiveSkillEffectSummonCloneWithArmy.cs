/// <summary>
/// Summons a clone of the source itself, as PassiveSkillEffectSummonCloneWithDead summons one.
/// </summary>
public class PassiveSkillEffectSummonCloneWithArmy : PassiveSkillEffectSummonCloneWithDead
{
    protected override int GetCloneId(int unitId)
    {
        return m_srcUnitIndex;
    }
}
