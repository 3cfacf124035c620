using System.Collections.Generic;

/// <summary>
/// The player's own profile, filled from the login message's PlayerInfo and kept up to date by
/// rewards and pushes.
/// </summary>
public class LocalPlayerInfo
{
    public int Uid;
    public string UName = string.Empty;
    public int Level;
    public int Exp;
    public int CurVIPLv;
    public int CurVIPExp;
    public List<int> BoughtVIPDoubleReward = new List<int>();
    public List<int> BoughtVIPGift = new List<int>();
    public List<int> PraiseUids = new List<int>();
    public List<int> TriggerGuideList = new List<int>();
    public int MonthCardID;
    public long MonthCardEndTime;
    public long LastGetMonthCardTime;
    public int m_GrowthThingId;
    public List<int> m_TakedGrowthRewardLevel = new List<int>();
    public bool m_IsTakeFirstEnterCountryWarReward;
    public int m_PumpkinLanternId;
    public string m_LeagueName = string.Empty;
    public float m_Recharge;
    /// <summary>
    /// Set on the client when the player opens the first-recharge offer; the server does not send
    /// it.
    /// </summary>
    public bool isFirstClickRecharge;

    /// <summary>
    /// Copies the message's fields. A missing list becomes an empty one, so callers can test Count
    /// and Contains without a null check.
    /// </summary>
    public void ConvertMsgPlayerInfoToLocalPlayerInfo(Msg.PlayerInfo info)
    {
        Uid = info.Uid;
        UName = info.UName;
        Level = info.Level;
        Exp = info.Exp;
        CurVIPLv = info.VipLevel;
        CurVIPExp = info.VipExp;
        BoughtVIPDoubleReward = info.BoughtVIPDoubleReward ?? new List<int>();
        BoughtVIPGift = info.BoughtVIPGift ?? new List<int>();
        PraiseUids = info.PraiseUids ?? new List<int>();
        TriggerGuideList = info.TriggerGuideList ?? new List<int>();
        MonthCardID = info.MonthCardID;
        MonthCardEndTime = info.MonthCardEndTime;
        LastGetMonthCardTime = info.LastGetMonthCardTime;
        m_GrowthThingId = info.GrowthThingId;
        m_TakedGrowthRewardLevel = info.TakedGrowthRewardLevel ?? new List<int>();
        m_IsTakeFirstEnterCountryWarReward = info.IsTakeFirstEnterCountryWarReward;
        m_PumpkinLanternId = info.PumpkinLanternId;
    }
}
