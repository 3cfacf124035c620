/// <summary>
/// Raises the defence and the spell defence of the units the condition picks by value1 (a flat
/// amount or a percent) while active.
/// </summary>
public class PassiveSkillEffectFamilyAllAddDef : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddDefPercent(NewChange()) : info.AddDefNum(NewChange()));
            m_propertyIds.Push(IsPercent() ? info.AddSpellDefPercent(NewChange()) : info.AddSpellDefNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveSpellDefPercent(m_propertyIds.Pop());
            info.RemoveDefPercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveSpellDefNum(m_propertyIds.Pop());
            info.RemoveDefNum(m_propertyIds.Pop());
        }
    }
}
