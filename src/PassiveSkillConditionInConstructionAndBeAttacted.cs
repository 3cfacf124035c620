// The owner is hit while it is building.
public class PassiveSkillConditionInConstructionAndBeAttacted : PassiveSkillConditionBeAllAtkMulti
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(m_selfUnitIndex).ConstructionNum > 0;
    }
}
