/// <summary>
/// Spell power overlay: each activation adds one more layer of value1 spell power (a flat amount or
/// a percent), each deactivation takes the latest off; SpellDownOverlay stacks losses.
/// </summary>
public class PassiveSkillEffectSpellUpOverlay : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddSpellBuffPercentDeltaNew(NewChange()) : info.AddSpellBuffNumDeltaNew(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveSpellBuffPercentDeltaNew(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveSpellBuffNumDeltaNew(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return m_effectParam.m_value1 < 0 && info.GetImmuneSpellAtkDown();
    }
}
