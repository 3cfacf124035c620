// The owner attacks a unit whose hp percent is higher than its own.
public class HpPercentageThanMineAtkMine : PassiveSkillConditionAllAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return srcUnitId == m_selfUnitIndex && GetHpPercent(desUnitId) > GetHpPercent(srcUnitId);
    }
}
