// The owner's skill damage is about to be worked out while it holds a sun.
public class PassiveSkillConditionBeforCalcSpellHaveSun : PassiveSkillConditionSkillAtk
{
    protected override bool IsMatch(int eventId, int srcUnitId, int desUnitId)
    {
        return base.IsMatch(eventId, srcUnitId, desUnitId) && GetInfo(m_selfUnitIndex).getSunlightNum() > 0;
    }
}
