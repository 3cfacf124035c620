/// <summary>
/// Raises the share of the target's spell defence that the unit's spells ignore by value1 while
/// active; the Down type lowers it with a negative value1.
/// </summary>
public class PassiveSkillEffectSpellPenetrateRateAdd : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.SpellPenetrateRate += Value(isAdd);
    }
}
