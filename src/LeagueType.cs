//联盟模式类型
public enum LeagueType
{
    /// <summary>
    /// Build is 0, so it is also the default mode.
    /// </summary>
    Build = 0, //联盟主界面
    Globalwar = 1, //全球战界面
}
