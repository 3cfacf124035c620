// Once, Par_1 seconds into the battle.
public class PassiveSkillConditionXSecondSelf : PassiveSkillConditionTimerBase
{
}
