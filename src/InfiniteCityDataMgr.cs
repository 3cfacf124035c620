using System.Collections.Generic;

/// <summary>
/// The infinite city (and its sweep) state, from the login message.
/// </summary>
public class InfiniteCityDataMgr
{
    public int sweepWarFarMaxLevel;
    public long m_NoLimitCityTime;
    public long InfiniteCityOpenTime;
    public long InfiniteCityRefreshTime;
    public int mInfiniteCityLevel;
    public int mInfiniteCityPassLevelCount;
    public int mInfiniteCityResetCount;
    public int mInfiniteCityScore;
    public int mInfiniteCityStar;
    public Msg.InfiniteCity mInfiniteCityInfo;
    /// <summary>
    /// Leader id to the blood it has left.
    /// </summary>
    public Dictionary<int, int> mInfiniteCityLeaderBoodDic = new Dictionary<int, int>();
    public List<Msg.ScoreGoods> mInfiniteCityGoodsList = new List<Msg.ScoreGoods>();
    public List<Msg.InfiniteCityLeaderId> mInfiniteCityLeaders = new List<Msg.InfiniteCityLeaderId>();
    public List<int> mInfiniteCityBuffList = new List<int>();
    public List<Msg.SweepFarWarBoxModel> InfiniteCitySaoDangBoxList = new List<Msg.SweepFarWarBoxModel>();
    /// <summary>
    /// Stays null until the login message lists friends.
    /// </summary>
    public int[] InfiniteCityFriends;
}
