// The owner, of the army Par_1 names, has made a common attack.
public class PassiveSkillConditionAfterTeamAtk : PassiveSkillConditionAfterAllAtk
{
    protected override int[] GetEventIds()
    {
        return new int[] { EvtAfterCommonHurt };
    }

    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex && CheckArmyType(m_selfUnitIndex);
    }
}
