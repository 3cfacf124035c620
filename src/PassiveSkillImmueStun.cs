/// <summary>
/// Makes the unit immune to stun while active.
/// </summary>
public class PassiveSkillImmueStun : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            info.AddImmuneStun();
        }
        else
        {
            info.RemoveImmuneStun();
        }
    }
}
