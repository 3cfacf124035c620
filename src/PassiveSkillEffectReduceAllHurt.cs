/// <summary>
/// Lowers all the damage the unit takes, common and skill, by value1 (a flat amount or a percent)
/// while active; AddToOtherAllBeHurt raises it with a negative value1.
/// </summary>
public class PassiveSkillEffectReduceAllHurt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddDefSideCommonHurtReducePercent(NewChange()) : info.AddDefSideCommonHurtReduceNum(NewChange()));
            m_propertyIds.Push(IsPercent() ? info.AddDefSideSkillHurtReducePercent(NewChange()) : info.AddDefSideSkillHurtReduceNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveDefSideSkillHurtReducePercent(m_propertyIds.Pop());
            info.RemoveDefSideCommonHurtReducePercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveDefSideSkillHurtReduceNum(m_propertyIds.Pop());
            info.RemoveDefSideCommonHurtReduceNum(m_propertyIds.Pop());
        }
    }
}
