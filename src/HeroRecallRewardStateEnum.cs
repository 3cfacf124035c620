/// <summary>
/// 英雄召回奖励状态
/// </summary>
public enum HeroRecallRewardStateEnum
{
    /// <summary>
    /// Received (2) falls between the can and cannot states, so the values are not ordered by
    /// progress.
    /// </summary>
    None = 0, //未知
    CanReceive = 1, //可领取
    Received = 2, //已领取
    CannotReceive = 3, //不可领取
}
