/// <summary>
/// Raises the attack of a summoned target by value1 (a percent) while active; other units are
/// left as they are.
/// </summary>
public class PassiveSkillEffectStrengthenSummon : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.AddAtkBuffPercent(NewChange()));
        }
        else
        {
            info.RemoveAtkBuffPercent(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return !info.GetComponent<UnitBase>().IsSummoned();
    }
}
