/// <summary>
/// Raises the common-attack damage the unit deals by value1 (a flat amount or a percent) while
/// active.
/// </summary>
public class PassiveSkillEffectAddCommonHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddAtkSideCommonHurtAddPercent(NewChange()) : info.AddAtkSideCommonHurtAddNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveAtkSideCommonHurtAddPercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveAtkSideCommonHurtAddNum(m_propertyIds.Pop());
        }
    }
}
