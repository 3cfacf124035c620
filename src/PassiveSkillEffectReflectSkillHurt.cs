/// <summary>
/// Sends value1 (a flat amount or a percent) of the skill damage the unit takes back to the caster
/// while active.
/// </summary>
public class PassiveSkillEffectReflectSkillHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (IsPercent())
        {
            info.ReflectionSpellHurtPercent += Value(isAdd);
        }
        else
        {
            info.ReflectionSepllHurtNum += Value(isAdd);
        }
    }
}
