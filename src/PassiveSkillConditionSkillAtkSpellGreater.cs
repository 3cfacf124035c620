// The owner hits with a skill while its spell is greater than the target's.
public class PassiveSkillConditionSkillAtkSpellGreater : PassiveSkillConditionSkillAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(srcUnitId).SpellAtk > GetInfo(desUnitId).SpellAtk;
    }
}
