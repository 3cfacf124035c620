/// <summary>
/// Attack overlay: each activation adds one more layer of value1 attack (a flat amount or a
/// percent), each deactivation takes the latest off; AtkDownOverlay stacks losses.
/// </summary>
public class PassiveSkillEffectAtkUpOverlay : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddAtkBuffPercent(NewChange()) : info.AddAtkBuffNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveAtkBuffPercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveAtkBuffNum(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return m_effectParam.m_value1 < 0 && info.GetImmuneAtkDown();
    }
}
