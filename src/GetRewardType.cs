//领取奖励类型（家族战活动）
public enum GetRewardType
{
    /// <summary>
    /// 0 is unknown. Claiming needs EFinished, and EGetReward marks it as done.
    /// </summary>
    ENone = 0, //未知
    EFinished = 1, //已达成条件
    EUnFinished = 2, //未达成条件
    EGetReward = 3, //已领取
}
