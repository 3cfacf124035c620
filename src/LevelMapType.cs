/// <summary>
/// 关卡类型（地图类型）
/// </summary>
public enum LevelMapType
{
    /// <summary>
    /// Map kinds are explicit and have gaps, for example 8, 11, 12 and 15 to 17 are unused.
    /// </summary>
    None = 0,

    CommonBattle = 1, //普通战斗
    AttackCity = 2, //攻城
    DefenseCity = 3, //守城
    River = 4, //沌濮水
    Benengsi = 5, //本能寺

    Defence = 6, // 布防地图
    Activity = 7, //活动战役
    Guozhan = 9, //国战

    Snow = 10, //雪猴

    AreaPvp = 13, //多人竞技

    GlobalWar = 14, //全球战

    AllSaintsDay = 18, //万灵节

    Challenge = 20, //族长挑战

    /// <summary>
    /// The two tower defense kinds are adjacent, 24 and 25.
    /// </summary>
    TowerDefense1 = 24, // 防守炮塔类型
    TowerDefense2 = 25, // 防守大兵类型

    CrossServer = 28, //跨服pvp关卡
}
