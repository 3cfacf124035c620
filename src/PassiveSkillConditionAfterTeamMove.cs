// The owner, of the army Par_1 names, starts to move.
public class PassiveSkillConditionAfterTeamMove : PassiveSkillConditionValueChangeBase
{
    protected override float GetValue()
    {
        return GetSelf().GetCurState() == UnitStateType.Move && CheckArmyType(m_selfUnitIndex) ? 1 : 0;
    }
}
