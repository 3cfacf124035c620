/// <summary>
/// Lowers the skill damage the unit takes by value1 (a flat amount or a percent) while active.
/// </summary>
public class PassiveSkillEffectReduceSkillHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddDefSideSkillHurtReducePercent(NewChange()) : info.AddDefSideSkillHurtReduceNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveDefSideSkillHurtReducePercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveDefSideSkillHurtReduceNum(m_propertyIds.Pop());
        }
    }
}
