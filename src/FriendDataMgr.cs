using System.Collections.Generic;

/// <summary>
/// Friends, applications both ways, strength given by friends and the friend-point shop, from the
/// login message.
/// </summary>
public class FriendDataMgr
{
    public List<Msg.Friend> m_FriendList = new List<Msg.Friend>();
    public List<Msg.FriendApplicant> m_FriendApplicantList = new List<Msg.FriendApplicant>();
    /// <summary>
    /// Uids the player has applied to.
    /// </summary>
    public List<int> m_MyApplicantList = new List<int>();
    public List<Msg.GiveStrength> m_GiveStrengthList = new List<Msg.GiveStrength>();
    public List<Msg.StoreGoods> m_FriendsExchange = new List<Msg.StoreGoods>();
    /// <summary>
    /// The last recommended players and when they came (server ms); the add-friend screen asks
    /// again once the time is stale.
    /// </summary>
    public List<Msg.SimplePlayer> RecommendList = new List<Msg.SimplePlayer>();
    public long m_LastGetFriendRecommendListTime;

    /// <summary>
    /// Runs after login has filled the lists; a list the message left out becomes empty, so the
    /// friend screens can count and iterate them.
    /// </summary>
    public void DealWithGiveStregth()
    {
        if (m_FriendList == null)
        {
            m_FriendList = new List<Msg.Friend>();
        }
        if (m_FriendApplicantList == null)
        {
            m_FriendApplicantList = new List<Msg.FriendApplicant>();
        }
        if (m_GiveStrengthList == null)
        {
            m_GiveStrengthList = new List<Msg.GiveStrength>();
        }
    }
}
