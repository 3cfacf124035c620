/// <summary>
/// Raises all the damage the unit deals, common and skill, by value1 (a flat amount or a percent)
/// while active; ReduceToOtherAllHurt lowers it with a negative value1.
/// </summary>
public class PassiveSkillEffectAddAllHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddAtkSideCommonHurtAddPercent(NewChange()) : info.AddAtkSideCommonHurtAddNum(NewChange()));
            m_propertyIds.Push(IsPercent() ? info.AddAtkSideSpellHurtAddPercent(NewChange()) : info.AddAtkSideSpellHurtAddNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveAtkSideSpellHurtAddPercent(m_propertyIds.Pop());
            info.RemoveAtkSideCommonHurtAddPercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveAtkSideSpellHurtAddNum(m_propertyIds.Pop());
            info.RemoveAtkSideCommonHurtAddNum(m_propertyIds.Pop());
        }
    }
}
