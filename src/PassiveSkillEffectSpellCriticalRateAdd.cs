/// <summary>
/// Raises the spell critical hit rate by value1 while active; the Down type lowers it with a
/// negative value1.
/// </summary>
public class PassiveSkillEffectSpellCriticalRateAdd : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.AddSpellCriticalHitRate(NewChange()));
        }
        else
        {
            info.RemoveSpellCriticalHitRate(m_propertyIds.Pop());
        }
    }
}
