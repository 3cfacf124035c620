// The enemy's spirit beast has cast its skill.
public class PassiveSkillConditionAfterOtherGhostMonsterCastSkill : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtCast };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        // Both tests must hold: the caster is a spirit beast and it belongs to the enemy side; the
        // owner's-side subclass keeps this event list and delay.
        return GetUnit(srcUnitId).m_unitType == UnitType.GhostMonster && IsEnemy(srcUnitId);
    }

    protected override bool IsDelay()
    {
        return true;
    }
}
