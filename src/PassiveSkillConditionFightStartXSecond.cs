// Every Par_1 seconds of the battle.
public class PassiveSkillConditionFightStartXSecond : PassiveSkillConditionTimerBase
{
    protected override bool IsRepeat()
    {
        return true;
    }
}
