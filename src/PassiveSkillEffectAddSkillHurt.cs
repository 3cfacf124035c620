/// <summary>
/// Raises the skill damage the unit deals by value1 (a flat amount or a percent) while active.
/// </summary>
public class PassiveSkillEffectAddSkillHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddAtkSideSpellHurtAddPercent(NewChange()) : info.AddAtkSideSpellHurtAddNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveAtkSideSpellHurtAddPercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveAtkSideSpellHurtAddNum(m_propertyIds.Pop());
        }
    }
}
