/// <summary>
/// A shield that soaks value1 of the unit's maximum hp (Percent) or a flat value1 (Num) of damage;
/// what is left of it goes when the effect ends.
/// </summary>
public class PassiveSkillEffectShield : PassiveSkillEffectStatChange
{
    protected override void Change(UnitBattleCalculateInfo info, bool isAdd)
    {
        int point = (int)(IsPercent() ? info.TotalHp * m_effectParam.m_value1 : m_effectParam.m_value1);
        if (isAdd)
        {
            info.ShieldPoint += point;
        }
        else
        {
            info.ReduceShieldPoint(point);
        }
    }
}
