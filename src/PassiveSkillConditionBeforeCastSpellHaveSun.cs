// The owner begins to cast its skill while it holds a sun.
public class PassiveSkillConditionBeforeCastSpellHaveSun : PassiveSkillConditionBeforeCastSpell
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(m_selfUnitIndex).getSunlightNum() > 0;
    }
}
