//产生效果对象类型
public enum PassiveConditionTarget
{
    /// <summary>
    /// None is -1, so here 0 is Self and a zeroed value selects Self, not None.
    /// </summary>
    None = -1, //无效类型
    Self = 0, //保留
    Target = 1, //目标

    SelfAll = 2, //己方全部单位
    /// <summary>
    /// SelfAllNotSelf is 201. The members after it continue counting from EnemyAll = 3, not from
    /// 201.
    /// </summary>
    SelfAllNotSelf = 201, //己方全部单位(除自己)
    EnemyAll = 3, //敌方全部单位
    /// <summary>
    /// SelfMale is 4 because it follows EnemyAll = 3. This runs on through OtherAllFemale = 9.
    /// </summary>
    SelfMale, //己方男性单位
    SelfFemale, //己方女性单位
    SelfAllMale, //己方存活男性单位
    SelfAllFemale, //己方存活女性单位
    OtherAllMale, //敌方存活男性单位
    OtherAllFemale, //敌方存活女性单位

    /// <summary>
    /// Self_Zhitian is 11. The following families count up to Self_Canghong = 19, which is
    /// LeaderFamily plus 10.
    /// </summary>
    Self_Zhitian = 11,
    Self_Wutian,
    Self_Dechuan,
    Self_Fengchen,
    Self_Maoli,
    Self_Shangshan,
    Self_Dongdao,
    Self_Xidao,
    Self_Canghong,

    SelfAll_Qiangbing = 21,
    SelfAll_Qibing = 22,
    SelfAll_Gongbing = 23,
    SelfAll_Yinyang = 24,
    SelfAll_Huopao = 25,

    SelfAll_fire = 26,
    SelfAll_water = 27,
    SelfAll_wind = 28,
    SelfAll_light = 29,
    SelfAll_drak = 30,

    /// <summary>
    /// SelfBigHome is 20 and sits between 19 and 21, so the blocks stay unique. EnemyBigHome is 31.
    /// </summary>
    SelfBigHome = 20,
    EnemyBigHome = 31, // 对方基地

    /// <summary>
    /// Enemy army types are the matching SelfAll_ value plus 20, for example Qiangbing 21 becomes
    /// 41.
    /// </summary>
    OtherAll_Qiangbing = 41,
    OtherAll_Qibing = 42,
    OtherAll_Gongbing = 43,
    OtherAll_Yinyang = 44,
    OtherAll_Huopao = 45,

    RandomOther1 = 46,
    RandomOther2 = 47,
    RandomOther3 = 48,
    RandomOther4 = 49,
    RandomOther5 = 50,

    /// <summary>
    /// The RandomOther groups count on in the 40s and 50s. This group has four members, not five.
    /// </summary>
    RandomOther1WithOutTarget = 51,
    RandomOther2WithOutTarget = 52,
    RandomOther3WithOutTarget = 53,
    RandomOther4WithOutTarget = 54,

    SelfGhostMonster = 61, // 自己召唤出来的怨灵
    OtherGhostMonster = 62, // 对方召唤出来的怨灵

    RandomSameSideDead1OutTarget = 71,
    RandomSameSideDead2OutTarget = 72,
    RandomSameSideDead3OutTarget = 73,
    RandomSameSideDead4OutTarget = 74,

    /// <summary>
    /// Range bounds the condition base reads the ranges above with: families, own and enemy arms,
    /// own properties, the random enemy picks (with and without the target) and the dead picks.
    /// </summary>
    SelfZhongShen = Self_Zhitian,
    SelfWuDuan = Self_Canghong,
    SelfNearArmy = SelfAll_Qiangbing,
    SelfArcher = SelfAll_Huopao,
    SelfBuHuan = SelfAll_fire,
    SelfJinShen = SelfAll_drak,
    OtherNearArmy = OtherAll_Qiangbing,
    OtherArcher = OtherAll_Huopao,
    OtherListRoot040 = RandomOther1,
    OtherListRoot024 = RandomOther5,
    OtherListOrder051 = RandomOther1WithOutTarget,
    OtherListOrder054 = RandomOther4WithOutTarget,
    OtherDeathSoldierListRoot040 = RandomSameSideDead1OutTarget,
    OtherListDeadRoot024 = RandomSameSideDead4OutTarget,
}
