using System.Collections.Generic;

public static class BattleInfoConvertor
{
    /// <summary>
    /// Adds count to the unit's out-of-battle bonus of that effect type, as a flat amount (Num)
    /// or a percent (Percent); other number types add nothing.
    /// </summary>
    public static void AddOutBattleProperty(BattleUnitInfo unit, PassiveSkillEffectType effectType, EffectNumType numType, int count)
    {
        Dictionary<PassiveSkillEffectType, int> bonus = null;
        if (numType == EffectNumType.Num)
        {
            bonus = unit.m_outBattleNum;
        }
        else if (numType == EffectNumType.Percent)
        {
            bonus = unit.m_outBattlePercent;
        }

        if (bonus != null)
        {
            int old;
            bonus.TryGetValue(effectType, out old);
            bonus[effectType] = old + count;
        }
    }
}
