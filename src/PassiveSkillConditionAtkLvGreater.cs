// The owner attacks a unit of lower level.
public class PassiveSkillConditionAtkLvGreater : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetSelf().Level > GetUnit(desUnitId).Level;
    }
}
