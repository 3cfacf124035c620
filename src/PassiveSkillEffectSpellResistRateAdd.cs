/// <summary>
/// Raises the spell resist rate by value1 while active; the Down type lowers it with a negative
/// value1.
/// </summary>
public class PassiveSkillEffectSpellResistRateAdd : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.AddSpellResistRate(NewChange()));
        }
        else
        {
            info.RemoveSpellResistRate(m_propertyIds.Pop());
        }
    }
}
