public enum FamilyWarState
{
    /// <summary>
    /// enNone (0) is the default before any state has been received.
    /// </summary>
    enNone = 0, //未知
    enChoice = 1, //族长选择界面
    enFighting = 2, //开战中
    enMatching = 3, //匹配中等待对手
    enEnd = 4, //家族战结果发布
    enRanking = 5, //排行榜
}
