/// <summary>
/// Seals the target's skills while active, unless it is immune to sealing; ImprsionCanotClear
/// builds the same class.
/// </summary>
public class PassiveSkillEffectImprison : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.SetIsImprision());
        }
        else
        {
            info.RemoveImprsion(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return info.GetImmuneImprison();
    }
}
