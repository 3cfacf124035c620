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

    Msg.CountryWarPlayer m_countryWarPlayer;
    GlobalWarInfoHelper m_infoHelper;
    bool m_isInitEnd;

    public void Init()
    {
        m_countryWarPlayer = null;
        m_infoHelper = new GlobalWarInfoHelper();
        m_serverWorldCityDic.Clear();
        m_isInitEnd = false;
    }

    public void SetInitData(Msg.GetCountryWarPlayerInfoS2C msg)
    {
        m_countryWarPlayer = msg.CountryWarPlayer;
        m_isInitEnd = true;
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
