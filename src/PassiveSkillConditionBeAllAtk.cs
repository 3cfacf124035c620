// The owner is attacked (common attack or skill) by a unit of the army Par_1 names.
public class PassiveSkillConditionBeAllAtk : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeCommon, EvtBeforeSkill };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return desUnitId == m_selfUnitIndex;
    }

    protected override void OnMatch(int eventId, int srcUnitId, int desUnitId)
    {
        OnBeAtk(srcUnitId, desUnitId);
    }
}
