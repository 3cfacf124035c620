// The owner makes a common attack while its attack is greater than the target's.
public class PassiveSkillConditionCommonAtkForceGreater : PassiveSkillConditionCommonAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(srcUnitId).Atk > GetInfo(desUnitId).Atk;
    }
}
