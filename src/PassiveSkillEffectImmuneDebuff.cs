/// <summary>
/// Makes the unit immune to debuffs while active.
/// </summary>
public class PassiveSkillEffectImmuneDebuff : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.SetImmuneDebuff(isAdd);
    }
}
