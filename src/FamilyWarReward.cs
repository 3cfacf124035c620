//发放家族战奖励类型 前七名 奖杯 粮食
public enum FamilyWarReward
{
    /// <summary>
    /// enTopSeven is 0, so it is also the default value.
    /// </summary>
    enTopSeven = 0, //前七名
    enTrophy = 1, //奖杯
    enProvisions = 2, //粮食
}
