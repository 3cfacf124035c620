// The owner's skill is about to damage a unit that carries red pigment.
public class PassiveSkillConditionSkillDamageTargetWithRedPigment : PassiveSkillConditionTriggerBase
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtBeforeSkillHurt };
    }

    protected virtual PassiveSkillEffectType GetPigment()
    {
        return PassiveSkillEffectType.PigmentRed;
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex && GetEffectCount(desUnitId, GetPigment()) > 0;
    }
}
