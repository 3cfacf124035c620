//家族战技能buff满足条件的目标
public enum FamilyWarBuffCondition
{
    /// <summary>
    /// 0 matches no condition. The other conditions are 1 to 6.
    /// </summary>
    None = 0, //未知（不满足任何职业条件）
    enLeaderQuality = 1, //品质（多少?以上?）
    enLeaderFamily = 2, //职业
    enArmyType = 3, //兵种（强\弓\军)
    enLeaderStar = 4, //星数
    enLeaderEvolution = 5, //进化（变形）
    enLeaderElement = 6, //元素
}
