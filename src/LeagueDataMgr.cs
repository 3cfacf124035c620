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
}
