// An enemy has cast a skill that costs rage.
public class PassiveSkillConditionCastSkillCostAngryEnemy : PassiveSkillConditionOtherSideCast
{
    protected override bool IsDelay()
    {
        return true;
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetUnit(srcUnitId).GetSkillData().Anger > 0;
    }
}
