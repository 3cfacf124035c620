/// <summary>
/// The unit heals by value1 of the damage it deals while active.
/// </summary>
public class PassiveSkillEffectVampireEffect : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.VampireNum += Value(isAdd);
    }
}
