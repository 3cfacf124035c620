// The owner attacks a unit whose attack speed is lowered.
public class PassiveSkillConditionOnAtkSpeedDown : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(desUnitId).AtkSpeedBuffPercent < 0;
    }
}
