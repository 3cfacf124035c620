/// <summary>
/// Sends value1 (a flat amount or a percent) of the common-attack damage the unit takes back to the
/// attacker while active.
/// </summary>
public class PassiveSkillEffectReflectionHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (IsPercent())
        {
            info.ReflectionHurtPercent += Value(isAdd);
        }
        else
        {
            info.ReflectionHurtNum += Value(isAdd);
        }
    }
}
