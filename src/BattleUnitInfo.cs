using System.Collections.Generic;

/// <summary>
/// One unit's data going into a battle: its stats, talent skills and out-of-battle bonuses.
/// </summary>
public class BattleUnitInfo
{
    public int ATK;
    public int Spell;
    public int Defense;
    public int SpellDefense;
    public int TotalHp;
    public int CurrentHp;
    public float Crit;
    public float Miss;
    public float Hit;
    /// <summary>
    /// Milliseconds between two attacks.
    /// </summary>
    public int ATKSpeed;
    /// <summary>
    /// The AI_skill row that times the unit's skill.
    /// </summary>
    public int AI;
    public LeaderFamily leaderFType;
    public int GhostMonsterPropID;
    public float m_ghostMonsterProperty2;
    public float m_ghostMonsterAngryRecoverySpeed;
    public List<TalentSkillClient> m_talentSkill = new List<TalentSkillClient>();

    /// <summary>
    /// Out-of-battle bonuses summed per effect type: flat amounts and percents kept apart, as the
    /// in-battle buffs keep their Num and Percent parts.
    /// </summary>
    public Dictionary<PassiveSkillEffectType, int> m_outBattleNum = new Dictionary<PassiveSkillEffectType, int>();
    public Dictionary<PassiveSkillEffectType, int> m_outBattlePercent = new Dictionary<PassiveSkillEffectType, int>();
}
