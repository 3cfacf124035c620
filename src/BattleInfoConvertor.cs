using System.Collections.Generic;

public static class BattleInfoConvertor
{
    /// <summary>
    /// A spirit beast's summon: the stats of its GhostMonsterProp row, with the beast's spell,
    /// second property and rage speed; a hurt above 0 is its attack.
    /// </summary>
    public static BattleUnitInfo ConvertGhostPropToInBattleUnitInfo(float ghostMonsterProperty2, int spell, float angryRecoverySpeed, int propId, int level, int hurt, int ghostMonsterPropId)
    {
        TDStruct.GhostMonsterProp prop = Tuner.Data.TDRoot.getTable("GhostMonsterProp").GetStruct<TDStruct.GhostMonsterProp>(propId);
        BattleUnitInfo unit = new BattleUnitInfo();
        unit.TotalHp = (int)prop.HP;
        unit.ATK = hurt > 0 ? hurt : (int)prop.ATK;
        unit.Defense = (int)prop.Defense;
        unit.Spell = spell;
        unit.SpellDefense = (int)prop.SpellDefense;
        unit.Crit = prop.Crit;
        unit.Miss = prop.Miss;
        unit.Hit = prop.Hit;
        unit.ATKSpeed = 1000;
        unit.m_ghostMonsterProperty2 = ghostMonsterProperty2;
        unit.m_ghostMonsterAngryRecoverySpeed = angryRecoverySpeed;
        unit.GhostMonsterPropID = ghostMonsterPropId;
        return unit;
    }

    /// <summary>
    /// A summoned monster fights with its monster row's stats and the given AI_skill row.
    /// </summary>
    public static BattleUnitInfo ConvertMonsterDataToLeaderInfo(TDStruct.monster monsterData, int ai)
    {
        BattleUnitInfo unit = new BattleUnitInfo();
        unit.TotalHp = monsterData.HP;
        unit.CurrentHp = monsterData.HP;
        unit.ATK = monsterData.ATK;
        unit.Defense = monsterData.Defense;
        unit.Spell = monsterData.SpellATK;
        unit.SpellDefense = monsterData.SpellDefense;
        unit.Crit = monsterData.Crit;
        unit.Miss = monsterData.Miss;
        unit.Hit = monsterData.Hit;
        unit.ATKSpeed = monsterData.ATKSpeed;
        unit.AI = ai;
        return unit;
    }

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
