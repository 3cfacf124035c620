/// <summary>
/// Makes the unit immune to having its healing lowered while active.
/// </summary>
public class PassiveSkillImmueBeCureReducePercent : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            info.AddImmuneBeCureReduce();
        }
        else
        {
            info.RemoveImmuneBeCureReduce();
        }
    }
}
