/// <summary>
/// The unit's spells ignore value1 of the target's spell defence (a flat amount or a percent) while
/// active.
/// </summary>
public class PassiveSkillEffectIgnoreSpellDef : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (IsPercent())
        {
            info.m_ignoreTargetSpellDefPercent += Value(isAdd);
        }
        else
        {
            info.m_ignoreTargetSpellDefNum += Value(isAdd);
        }
    }
}
