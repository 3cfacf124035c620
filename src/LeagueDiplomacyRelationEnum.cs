/// <summary>
/// 联盟外交关系枚举
/// </summary>
public enum LeagueDiplomacyRelationEnum
{
    /// <summary>
    /// 0 means no relation.
    /// </summary>
    None = 0,
    Friendly = 1, //友好盟
    Hostile = 2, //敌对盟
}
