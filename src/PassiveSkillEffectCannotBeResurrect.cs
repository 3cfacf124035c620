/// <summary>
/// The unit cannot be brought back from death while active.
/// </summary>
public class PassiveSkillEffectCannotBeResurrect : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.SetCanBeResurrect(!isAdd);
    }
}
