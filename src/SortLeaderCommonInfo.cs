/*
 * Pairs a leader record with an integer weight; the subclass adds a friend id.
 */
using Msg;
using UnityEngine;
using TDStruct;
using Tuner.Data;
public class SortLeaderCommonInfo
{
    public int m_weight;
    public LeaderInfo m_leaderCommonInfo;
    
}
public class SortFriendLeaderCommonInfo : SortLeaderCommonInfo
{
    public int Friendid;
}
