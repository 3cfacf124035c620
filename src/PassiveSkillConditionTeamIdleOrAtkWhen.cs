// Holds while the owner, of the army Par_1 names, stands or attacks.
public class PassiveSkillConditionTeamIdleOrAtkWhen : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return (GetSelf().GetCurState() == UnitStateType.Idle || GetSelf().GetCurState() == UnitStateType.Attack) && CheckArmyType(m_selfUnitIndex);
    }
}
