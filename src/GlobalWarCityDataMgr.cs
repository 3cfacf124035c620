using System.Collections.Generic;

/// <summary>
/// The player's own cities on the world map. A city is being built or upgraded from
/// UpgradeBeginTime until UpgradeEndTime, both server times in ms.
/// </summary>
public class GlobalWarCityDataMgr
{
    List<Msg.SimpleCountryWarCity> m_selfCityList = new List<Msg.SimpleCountryWarCity>();

    public void SetSelfCitys(List<Msg.SimpleCountryWarCity> citys)
    {
        m_selfCityList = citys;
    }

    public List<Msg.SimpleCountryWarCity> GetSelfCityList()
    {
        return m_selfCityList;
    }

    /// <summary>
    /// The player's main city, null while the player has none.
    /// </summary>
    public Msg.SimpleCountryWarCity GetSelfMainCity()
    {
        return m_selfCityList.Find(city => city.CityType == Msg.CountryWarCityTypeEnum.mainCity);
    }

    public static bool IsCreateOrUpgradeState(Msg.SimpleCountryWarCity cityMsg)
    {
        return cityMsg != null && GetCityCreateOrUpgradeLastTime(cityMsg) > 0;
    }

    public static long GetCityCreateOrUpgradeTotalTime(Msg.SimpleCountryWarCity cityMsg)
    {
        return cityMsg.UpgradeEndTime - cityMsg.UpgradeBeginTime;
    }

    public static long GetCityCreateOrUpgradeLastTime(Msg.SimpleCountryWarCity cityMsg)
    {
        return cityMsg.UpgradeEndTime - SingletonMgr.GetHeartBeatMgr().GetServerTime();
    }
}
