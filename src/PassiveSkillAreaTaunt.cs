/// <summary>
/// Taunts the target onto the source while active, unless it is immune to taunt.
/// </summary>
public class PassiveSkillAreaTaunt : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.SetTauntState(m_srcUnitIndex, m_srcUnitIndex));
        }
        else
        {
            info.RemoveTauntState(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return info.GetTauntImmue();
    }
}
