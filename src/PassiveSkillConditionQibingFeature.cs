// A cavalry owner's feature: it makes a common attack.
public class PassiveSkillConditionQibingFeature : PassiveSkillConditionCommonAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetSelf().ArmyType == ArmyType.Qibing;
    }
}
