// Every Par_1 seconds the owner spends attacking (the count is not reset between fights).
public class PassiveSkillConditionInAtkStateEveryXSecond : PassiveSkillConditionEnterAtkXSecond
{
    protected override bool IsRepeat()
    {
        return true;
    }
}
