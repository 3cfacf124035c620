// The owner attacks (common attack or skill) a unit of the army Par_1 names.
public class PassiveSkillConditionAllAtk : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeCommon, EvtBeforeSkill };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return IsSelfAtk(srcUnitId, desUnitId);
    }
}
