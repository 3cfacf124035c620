// An enemy begins to cast its skill (Target: the caster).
public class PassiveSkillConditionOtherSideCast : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtCast };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return GetUnit(srcUnitId).m_unitType != UnitType.GhostMonster && IsEnemy(srcUnitId);
    }
}
