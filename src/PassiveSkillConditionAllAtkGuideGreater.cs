// The owner attacks while its guide (spell defence) is greater than the target's.
public class PassiveSkillConditionAllAtkGuideGreater : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(srcUnitId).SpellDef > GetInfo(desUnitId).SpellDef;
    }
}
