/// <summary>
/// Shortens the debuffs and bad effects laid on the unit by value1 (a percent of their time) while
/// active.
/// </summary>
public class PassiveSkillReduceBadEffectDuringTime : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.ReduceBadBuffOrEffectTimePercent += Value(isAdd);
    }
}
