/// <summary>
/// A magic shield: the skill damage the unit takes is cut by value1 (a percent) while active.
/// </summary>
public class PassiveSkillEffectMagicShield : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        if (isAdd)
        {
            m_propertyIds.Push(info.AddReduceSpellHurtPercent(NewChange()));
        }
        else
        {
            info.RemoveReduceSpellHurtPercent(m_propertyIds.Pop());
        }
    }
}
