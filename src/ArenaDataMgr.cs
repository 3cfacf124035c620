using System.Collections.Generic;

/// <summary>
/// The arena (tournament) state and its two shops, from the login message.
/// </summary>
public class ArenaDataMgr
{
    public Msg.PlayerTournamentInfo m_ArenaInfo;
    public List<Msg.StoreGoods> m_ArenaStoneList = new List<Msg.StoreGoods>();
    public List<Msg.StoreGoods> m_ArenaSoulList = new List<Msg.StoreGoods>();
    public long lastRefreshTime;
}
