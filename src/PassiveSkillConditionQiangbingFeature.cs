// A spearman owner's feature: it makes a common attack.
public class PassiveSkillConditionQiangbingFeature : PassiveSkillConditionCommonAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetSelf().ArmyType == ArmyType.Qiangbing;
    }
}
