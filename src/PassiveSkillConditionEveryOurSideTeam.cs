// A team on the owner's side, the owner too, casts its skill (Target: the caster).
public class PassiveSkillConditionEveryOurSideTeam : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtCast };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return GetUnit(srcUnitId).m_unitType != UnitType.GhostMonster && IsSameSide(srcUnitId);
    }
}
