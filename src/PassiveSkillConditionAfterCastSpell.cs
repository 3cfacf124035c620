// The owner has cast its skill (fires in the next frame).
public class PassiveSkillConditionAfterCastSpell : PassiveSkillConditionBeforeCastSpell
{
    protected override bool IsDelay()
    {
        return true;
    }
}
