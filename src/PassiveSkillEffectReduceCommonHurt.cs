/// <summary>
/// Lowers the common-attack damage the unit takes by value1 (a flat amount or a percent) while
/// active.
/// </summary>
public class PassiveSkillEffectReduceCommonHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddDefSideCommonHurtReducePercent(NewChange()) : info.AddDefSideCommonHurtReduceNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveDefSideCommonHurtReducePercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveDefSideCommonHurtReduceNum(m_propertyIds.Pop());
        }
    }
}
