/// <summary>
/// The unit's attacks cannot be dodged while active.
/// </summary>
public class PassiveSkillEffectIgnoreMiss : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.SetIgnoreMiss(isAdd);
    }
}
