/// <summary>
/// 全球战城池类型
/// </summary>
public enum GlobalWarCityTypeEnum
{
    /// <summary>
    /// 0 is unknown. City kinds are 1 to 3.
    /// </summary>
    None = 0, //未知
    MainCity = 1, //主城
    BranchCity = 2, //分城
    Fort = 3, //关卡
}
