// Another team on the owner's side has cast its skill.
public class PassiveSkillConditionAfterSameSideCastSkill : PassiveSkillConditionEveryOurSideTeam
{
    protected override bool IsDelay()
    {
        return true;
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId != m_selfUnitIndex && base.IsMatch(eventId, srcUnitId, desUnitId);
    }
}
