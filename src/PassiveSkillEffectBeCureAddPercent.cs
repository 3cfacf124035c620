/// <summary>
/// Raises the healing the unit receives by value1 while active; BeCureReducePercent lowers it with
/// a negative value1.
/// </summary>
public class PassiveSkillEffectBeCureAddPercent : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.AddCureEffectPercent(NewChange()));
        }
        else
        {
            info.RemoveCureEffectPercent(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return m_effectParam.m_value1 < 0 && info.GetImmuneBeCureReduce();
    }
}
