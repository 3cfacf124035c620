// The owner's side's spirit beast has cast its skill.
public class PassiveSkillConditionAfterSelfGhostMonsterCastSkill : PassiveSkillConditionAfterOtherGhostMonsterCastSkill
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return GetUnit(srcUnitId).m_unitType == UnitType.GhostMonster && IsSameSide(srcUnitId);
    }
}
