// Every Par_1-th hit the owner takes.
public class PassiveSkillConditionHurtNum : PassiveSkillConditionAtkNum
{
    protected override bool IsCounted(int srcUnitId, int desUnitId)
    {
        return desUnitId == m_selfUnitIndex;
    }
}
