// The owner attacks a slowed unit.
public class PassiveSkillConditionOnSpeedDown : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(desUnitId).MoveSpeedBuffPercent < 0;
    }
}
