// Once the owner has spent three seconds attacking.
public class PassiveSkillConditionAfterThreeSecondsWhenAtk : PassiveSkillConditionEnterAtkXSecond
{
    protected override float GetSeconds()
    {
        return 3;
    }
}
