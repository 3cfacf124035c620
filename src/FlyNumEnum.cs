public enum FlyNumEnum
{
    /// <summary>
    /// Kinds run 1 to 15 with no gaps.
    /// </summary>
    None = 0,
    BarnWord = 1, //火烧字
    CustomBarnWord = 2, //动态火烧字
    HurtWord = 3, //伤害字
    KeepRecoveryHp = 4, //持续回复血
    CureWord = 5, //治疗字
    ShieldWord = 6, //护盾字
    SkillHurtWord = 7, //技能伤害值
    BackAttackLabel = 8, //背击字体
    AngerWord = 9,
    DodgeLabel = 10, //闪避字体
    LevelArmyAppear = 11, // 如意画卷的邀请
    PassiveSkillLabel = 12, // 触发被动技能
    Buff = 13, // 增益buff
    Debuff = 14, // 负面buff
    ReduceShieldWord = 15, //减少护盾字
}
