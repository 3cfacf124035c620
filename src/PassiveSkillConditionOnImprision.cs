// The owner attacks a unit whose skill is sealed.
public class PassiveSkillConditionOnImprision : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(desUnitId).GetIsImprision();
    }
}
