// The owner has been hit by an enemy's skill.
public class PassiveSkillConditionBeSkillAtkByEnemy : PassiveSkillConditionBeSkillAtkMulti
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && IsEnemy(srcUnitId);
    }
}
