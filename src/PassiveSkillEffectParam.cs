/// <summary>
/// Holds one passive skill effect's configured data: its type, up to three value/number-type pairs,
/// a free-form m_param string that each effect splits in its own way, timing, display data and
/// classification flags.
/// </summary>
public class PassiveSkillEffectParam
{
    public int m_giftId;

    public int m_giftLevel;

    public string m_talentSkillName;

    public EffectNumType m_numType1;

    public float m_value1;

    public EffectNumType m_numType2;

    public float m_value2;

    public EffectNumType m_numType3;

    public float m_value3;

    public string m_param;

    public float m_effectTime;

    public BreathEffectColor m_breathEffectColor;

    public PassiveSkillEffectType m_effectType;

    public int m_talentSkillId;

    public string m_icon;

    /// <summary>
    /// Starts at -1 rather than 0 when not set.
    /// </summary>
    public int m_effectWidth = -1;

    public LeaderFamily m_familyType;

    public bool m_isImmuneType;

    public bool m_isGood;

    public bool m_isBad;

    /// <summary>
    /// Defaults to true, while the other flags default to false.
    /// </summary>
    public bool m_isCanClear = true;
}
