//无限城宝箱类型 账号共享
public enum InfiniteCityOpenBoxType
{
    /// <summary>
    /// 0 is unknown. Free and Pay are 1 and 2.
    /// </summary>
    None = 0, //未知
    Free = 1, //免费宝箱（1小时一次）
    Pay = 2, //收费宝箱
}
