// Holds while the owner, of the army Par_1 names, moves.
public class PassiveSkillConditionTeamMoveWhen : PassiveSkillConditionStateBase
{
    protected override bool IsOn()
    {
        return GetSelf().GetCurState() == UnitStateType.Move && CheckArmyType(m_selfUnitIndex);
    }
}
