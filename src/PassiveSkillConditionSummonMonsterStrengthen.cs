// A summoned team joins the owner's side (Target: the summoned team).
public class PassiveSkillConditionSummonMonsterStrengthen : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAddTeam };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSameSide(srcUnitId) && (GetUnit(srcUnitId).IsSummoned() || GetUnit(srcUnitId).m_isGhostMonsterCall);
    }
}
