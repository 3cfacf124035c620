/// <summary>
/// Makes the unit immune to silence while active.
/// </summary>
public class PassiveSkillImmueSlient : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            info.AddImmuneSlient();
        }
        else
        {
            info.RemoveImmuneSlient();
        }
    }
}
