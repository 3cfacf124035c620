/// <summary>
/// The player's league membership and the league's own info, from the login message.
/// </summary>
public class LeagueDataMgr
{
    public Msg.PlayerLeagueInfo m_PlayerLeagueInfo;
    public Msg.LeagueInfo m_LeagueInfo;
    public int LeagueInviteCount;
    public long m_OpenLeagueTime;
    public long m_LeagueWarOpenTime;
    public string m_url = string.Empty;

    /// <summary>
    /// 0 when the player is in no league.
    /// </summary>
    public int GetLeagueId()
    {
        if (m_PlayerLeagueInfo == null)
        {
            return 0;
        }
        return m_PlayerLeagueInfo.LeagueId;
    }

    /// <summary>
    /// The world city whose title the league gave the player; 0 for none or no league.
    /// </summary>
    public int GetDisTitleWorldCityId()
    {
        if (m_PlayerLeagueInfo == null)
        {
            return 0;
        }
        return m_PlayerLeagueInfo.DisTitleWorldCityId;
    }

    /// <summary>
    /// Whether the player's league title holds a league power. The table of powers by title is not
    /// part of this build, so the owner holds every power and the other titles none.
    /// </summary>
    public static bool CheckPower(LeaguePowerType power)
    {
        LeagueDataMgr leagueDataMgr = SingletonMgr.GetDataPool().m_leagueDataMgr;
        return leagueDataMgr.GetLeagueId() != 0 && leagueDataMgr.m_PlayerLeagueInfo.LeagueTitle == Msg.LeagueTitleEnum.owner;
    }

    /// <summary>
    /// The leagues the player's league has made friends or enemies of, from its league info.
    /// </summary>
    public bool IsFriendLeague(int leagueId)
    {
        return m_LeagueInfo != null && m_LeagueInfo.FriendLeagueIds.Contains(leagueId);
    }

    public bool IsEnemyLeague(int leagueId)
    {
        return m_LeagueInfo != null && m_LeagueInfo.EnemyLeagueIds.Contains(leagueId);
    }
}
