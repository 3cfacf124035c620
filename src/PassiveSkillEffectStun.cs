/// <summary>
/// Stuns the target while active, unless it is immune to stun.
/// </summary>
public class PassiveSkillEffectStun : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.SetIsStun());
        }
        else
        {
            info.RemoveStun(m_propertyIds.Pop());
        }
    }

    protected override bool IsImmune(UnitBattleCalculateInfo info)
    {
        return info.GetImmuneStun();
    }
}
