/// <summary>
/// Raises the critical hit rate by value1 while active; ReduceCriticalRate lowers it with a
/// negative value1.
/// </summary>
public class PassiveSkillEffectCriticalRateAdd : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.AddCriticalHitRate(NewChange()));
        }
        else
        {
            info.RemoveCriticalHitRate(m_propertyIds.Pop());
        }
    }
}
