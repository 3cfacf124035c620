using System.Collections.Generic;

/// <summary>
/// The country war as the player sees it. The main city creates it once per session, calls Init
/// and asks the server for the player's country-war info; SetInitData stores the reply.
/// </summary>
public class GlobalWarDataMgr
{
    /// <summary>
    /// The world cities by Id.
    /// </summary>
    public Dictionary<int, Msg.SimpleCountryWarWorldCity> m_serverWorldCityDic = new Dictionary<int, Msg.SimpleCountryWarWorldCity>();

    /// <summary>
    /// The players of the player's group by Uid, and player cities by "uid_cityId".
    /// </summary>
    public Dictionary<int, Msg.SimpleCountryWarPlayer> m_serverPlayerDic = new Dictionary<int, Msg.SimpleCountryWarPlayer>();
    public Dictionary<string, Msg.SimpleCountryWarCity> m_serverCityDic = new Dictionary<string, Msg.SimpleCountryWarCity>();

    Msg.GetCountryWarPlayerInfoS2C m_countryWarInfo;
    Msg.CountryWarPlayer m_countryWarPlayer;
    GlobalWarInfoHelper m_infoHelper;
    GlobalWarFormationDataMgr m_formationDataMgr;
    GlobalWarCityDataMgr m_cityDataMgr;
    GlobalWarCollectionDataMgr m_collectionData;
    bool m_isInitEnd;

    public void Init()
    {
        m_countryWarInfo = null;
        m_countryWarPlayer = null;
        m_infoHelper = new GlobalWarInfoHelper();
        m_formationDataMgr = new GlobalWarFormationDataMgr();
        m_cityDataMgr = new GlobalWarCityDataMgr();
        m_collectionData = new GlobalWarCollectionDataMgr();
        m_serverPlayerDic.Clear();
        m_serverCityDic.Clear();
        m_serverWorldCityDic.Clear();
        m_isInitEnd = false;
    }

    public void SetInitData(Msg.GetCountryWarPlayerInfoS2C msg)
    {
        m_countryWarInfo = msg;
        m_countryWarPlayer = msg.CountryWarPlayer;
        m_serverPlayerDic.Clear();
        m_serverCityDic.Clear();
        m_serverWorldCityDic.Clear();
        foreach (Msg.SimpleCountryWarPlayer player in msg.GroupPlayers)
        {
            m_serverPlayerDic[player.Uid] = player;
            // A player city is named by its centre point, as its map points' PlayerCityId names it.
            foreach (Msg.SimpleCountryWarCity city in player.OwnerCitys)
            {
                m_serverCityDic[player.Uid + "_" + city.CenterPointId] = city;
            }
        }
        foreach (Msg.SimpleCountryWarWorldCity worldCity in msg.WorldCitys)
        {
            m_serverWorldCityDic[worldCity.Id] = worldCity;
        }
        if (m_countryWarPlayer != null)
        {
            m_formationDataMgr.SetSelfFormations(m_countryWarPlayer.Formations);
            m_collectionData.SetData(m_countryWarPlayer.CollectPoints);
        }
        // The player's own cities are those of the player's entry among the group's players.
        Msg.SimpleCountryWarPlayer self = GetSimplePlayerInfo(SingletonMgr.GetDataPool().PlayerInfo.Uid);
        m_cityDataMgr.SetSelfCitys(self != null ? self.OwnerCitys : new List<Msg.SimpleCountryWarCity>());
        m_isInitEnd = true;
    }

    /// <summary>
    /// The last country-war info reply, null until it arrives.
    /// </summary>
    public Msg.GetCountryWarPlayerInfoS2C GetCountryWarInfo()
    {
        return m_countryWarInfo;
    }

    /// <summary>
    /// Null for a player who is not in the player's group.
    /// </summary>
    public Msg.SimpleCountryWarPlayer GetSimplePlayerInfo(int uid)
    {
        Msg.SimpleCountryWarPlayer player = null;
        m_serverPlayerDic.TryGetValue(uid, out player);
        return player;
    }

    /// <summary>
    /// A player has fallen while another league controls him.
    /// </summary>
    public bool IsFall(int uid)
    {
        Msg.SimpleCountryWarPlayer player = GetSimplePlayerInfo(uid);
        return player != null && player.ControlMeLeagueId != 0;
    }

    public GlobalWarFormationDataMgr GetFormationDataMgr()
    {
        return m_formationDataMgr;
    }

    public GlobalWarCityDataMgr GetCityDataMgr()
    {
        return m_cityDataMgr;
    }

    public GlobalWarCollectionDataMgr GetCollectionData()
    {
        return m_collectionData;
    }

    /// <summary>
    /// The points the player has marked, as a list; null until the player's country-war info has
    /// arrived.
    /// </summary>
    public List<Msg.CountryWarPlayerCollectPoint> GetCountryWarCollectPoint()
    {
        if (m_countryWarPlayer == null)
        {
            return null;
        }
        return new List<Msg.CountryWarPlayerCollectPoint>(m_collectionData.GetAllData().Values);
    }

    /// <summary>
    /// True once the player's country-war info has arrived.
    /// </summary>
    public bool IsInitEnd()
    {
        return m_isInitEnd;
    }

    /// <summary>
    /// False when the reply had no country-war player: the player has not entered the war yet.
    /// </summary>
    public bool IsHasGlobalWarInfo()
    {
        return m_countryWarPlayer != null;
    }

    public Msg.CountryWarPlayer GetCountryWarPlayer()
    {
        return m_countryWarPlayer;
    }

    public GlobalWarInfoHelper GetInfoHelper()
    {
        return m_infoHelper;
    }
}
