// An enemy has cast its skill (fires in the next frame).
public class PassiveSkillConditionAfterOtherSideCastSkill : PassiveSkillConditionOtherSideCast
{
    protected override bool IsDelay()
    {
        return true;
    }
}
