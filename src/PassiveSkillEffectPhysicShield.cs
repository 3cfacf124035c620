/// <summary>
/// A physical shield: the common-attack damage the unit takes is cut by value1 (a percent) while
/// active.
/// </summary>
public class PassiveSkillEffectPhysicShield : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.AddReduceCommonHurtPercent(NewChange()));
        }
        else
        {
            info.RemoveReduceCommonHurtPercent(m_propertyIds.Pop());
        }
    }
}
