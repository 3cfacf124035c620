// Holds while the owner is attacking.
public class PassiveSkillConditionDuringAtk : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSelf().GetCurState() == UnitStateType.Attack;
    }
}
