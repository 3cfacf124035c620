// A spell army owner makes a common attack, which is a spell attack.
public class PassiveSkillConditionSpellCommonAtk : PassiveSkillConditionCommonAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetSelf().ArmyType == ArmyType.Yinyangshi;
    }
}
