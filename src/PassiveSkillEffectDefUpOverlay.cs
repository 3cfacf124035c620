/// <summary>
/// Defence overlay: each activation adds one more layer of value1 defence (a flat amount or a
/// percent), each deactivation takes the latest off; DefDownOverlay stacks losses.
/// </summary>
public class PassiveSkillEffectDefUpOverlay : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(IsPercent() ? info.AddDefPercent(NewChange()) : info.AddDefNum(NewChange()));
        }
        else if (IsPercent())
        {
            info.RemoveDefPercent(m_propertyIds.Pop());
        }
        else
        {
            info.RemoveDefNum(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return m_effectParam.m_value1 < 0 && info.GetImmuneDefDown();
    }
}
