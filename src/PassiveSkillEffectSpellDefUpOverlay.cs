/// <summary>
/// Spell defence overlay: each activation adds one more layer of value1 spell defence (a flat
/// amount or a percent), each deactivation takes the latest off; SpellDefDownOverlay stacks losses.
/// </summary>
public class PassiveSkillEffectSpellDefUpOverlay : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddSpellDefPercent(NewChange()) : info.AddSpellDefNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveSpellDefPercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveSpellDefNum(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return m_effectParam.m_value1 < 0 && info.GetImmuneSpellDefDown();
    }
}
