/// <summary>
/// Lengthens the buffs that the unit's skills lay by value1 (a flat amount or a percent) while
/// active.
/// </summary>
public class PassiveSkillEffectSkillDuringTimeAdd : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (IsPercent())
        {
            info.AddSkillDuringTimePercent += Value(isAdd);
        }
        else
        {
            info.AddSkillDuringTimeNum += Value(isAdd);
        }
    }
}
