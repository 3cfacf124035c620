// From the battle's first frame on.
public class PassiveSkillConditionAllBattleDuring : PassiveSkillConditionTimerBase
{
    protected override float GetSeconds()
    {
        return 0;
    }
}
