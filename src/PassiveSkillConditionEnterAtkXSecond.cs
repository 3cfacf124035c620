// Once the owner has spent Par_1 seconds attacking.
public class PassiveSkillConditionEnterAtkXSecond : PassiveSkillConditionTimerBase
{
    protected override bool IsCounting()
    {
        return GetSelf().GetCurState() == UnitStateType.Attack;
    }
}
