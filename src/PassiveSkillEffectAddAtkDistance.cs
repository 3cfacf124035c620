/// <summary>
/// Raises the unit's attack reach by value1 (a flat amount or a percent) while active.
/// </summary>
public class PassiveSkillEffectAddAtkDistance : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (IsPercent())
        {
            info.AtkDistancePercent += Value(isAdd);
        }
        else
        {
            info.AtkDistanceBuffNum += Value(isAdd);
        }
    }
}
