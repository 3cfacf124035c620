/// <summary>
/// 英雄召回大宝箱阶段
/// </summary>
public enum HeroRecallBoxState
{
    /// <summary>
    /// Finished (1) comes before UnFinish (2) in value, so the number does not show progress.
    /// </summary>
    None = 0, //未知
    Finished = 1, //任务完成
    UnFinish = 2, //任务未完成
    Receive = 3, //奖励已领取
}
