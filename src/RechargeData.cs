using System;
using System.Collections.Generic;

[Serializable]
public class RechargeData : ICloneable
{
    /// <summary>
    /// 充值id，比如 4-6，表示第4个季度的第6个月
    /// </summary>
    public int rechargeId;

    /// <summary>
    /// 服务器id
    /// </summary>
    public int serverId;

    /// <summary>
    /// 渠道
    /// </summary>
    public string channelId = string.Empty;

    /// <summary>
    /// Sort key for CompareRechargeData; lower values come first.
    /// </summary>
    public int disSort;

    /// <summary>
    /// 活动终止时间
    /// </summary>
    public string firstRechargeEndDes = string.Empty;
    public string rechargeEndDes = string.Empty;

    /// <summary>
    /// 游戏物品名
    /// </summary>
    public string gameItemName = string.Empty;
    public string icon = string.Empty;

    /// <summary>
    /// 首次充值奖励鑽石（“图标栏后缀”，一般情况就是钻石，有多倍和全返否则显示其他的图标） 几倍
    /// </summary>
    public int firstRewardMoney;
    public string platProductId = string.Empty;
    public string priceDes = string.Empty;

    /// <summary>
    /// 显示读取段。显示哪些用这个字段选（firstRecharge） 折扣描述
    /// </summary>
    public string platItemId = string.Empty;

    /// <summary>
    /// 是否有礼包
    /// </summary>
    public string bestSeller = string.Empty;

    /// <summary>
    ///  SDK选择
    /// </summary>
    public string sDKDes = string.Empty;

    /// <summary>
    /// 充值奖励的赠送VIP值
    /// </summary>
    public int gameVIPExp;

    /// <summary>
    /// 游戏物品ID
    /// </summary>
    public int gameItemId;

    /// <summary>
    /// 游戏物品个数
    /// </summary>
    public int gameItemNum;

    /// <summary>
    /// 首冲具体描述（firstRese_description）
    /// </summary>
    public string firstRechargeDes = string.Empty;

    /// <summary>
    /// 充值奖励的具体描述：XXX   首冲3倍返还：所获得的求贤令+金币将会在一个月内通过充值米中直接返还至玩家账户（rechargeDes）
    /// </summary>
    public string rechargeDes = string.Empty;

    /// <summary>
    /// 最显著的位置显示的RMB个数（上面字段price）
    /// </summary>
    public int price;

    /// <summary>
    /// 充值播放TrackCode
    /// </summary>
    public string partyTrackCode = string.Empty;

    /// <summary>
    /// MemberwiseClone is shallow, but every field here is an int or an immutable string, so the
    /// clone shares nothing mutable with the source.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}
public class CompareRechargeData : IComparer<RechargeData>
{
    /// <summary>
    /// Ascending by disSort: disSort 3 against 1 returns 1, so the entry with 1 sorts first. Ties
    /// return 0, and an unstable sort such as List&lt;T&gt;.Sort may swap them. Neither argument
    /// may be null.
    /// </summary>
    public int Compare(RechargeData d1, RechargeData d2)
    { 
        if(d1.disSort > d2.disSort)
        {
            return 1;
        }
        else if(d1.disSort == d2.disSort)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }
}
