/// <summary>
/// 城池类型
/// </summary>
public enum FortificationType
{
    /// <summary>
    /// The numbers are out of order (301 before 201), and the other numbers are not used.
    /// </summary>
    ENUM_Fortress = 301, //关卡
    ENUM_FenCity = 201, //分城
}
