/// <summary>
/// 召唤的特殊对象类型
/// </summary>
public enum GhostMonsterType
{
    /// <summary>
    /// Summoned kinds use six-digit ids grouped by series: 1610xx, 1612xx and 1613xx.
    /// </summary>
    None = 0,
    FengZhiLian = 161001, //风之镰（运镰者的技能效果）
    ChaoXiHuDun = 161002, //潮汐护盾（掀浪者的技能效果）
    Wang = 161003, //王（召唤者的技能效果）

    YingYang = 161201,
    LongJuan = 161202,
    GaoSiNiao = 161203,

    YuZhiZhiYan = 161301,
    Xiao = 161302,
}
