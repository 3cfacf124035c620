/// <summary>
/// Makes the unit immune to sealing while active.
/// </summary>
public class PassiveSkillImmueImprsion : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            info.AddImmuneImprison();
        }
        else
        {
            info.RemoveImmuneImprison();
        }
    }
}
