// Holds while the owner is not attacking.
public class PassiveSkillConditionNotInAtkState : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSelf().GetCurState() != UnitStateType.Attack;
    }
}
