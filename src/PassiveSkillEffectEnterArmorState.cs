/// <summary>
/// Armour: the next value1 common hits on the unit are blocked while active.
/// </summary>
public class PassiveSkillEffectEnterArmorState : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        info.ArmorBuffOne = isAdd ? info.ArmorBuffOne + (int)m_effectParam.m_value1 : 0;
    }
}
