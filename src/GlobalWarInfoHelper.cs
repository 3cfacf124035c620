using System.Collections.Generic;

/// <summary>
/// Country-war info about other players, kept by GlobalWarDataMgr.
/// </summary>
public class GlobalWarInfoHelper
{
    List<Msg.CountryWarAtkMeInfoPojo> m_atkSelfFormationList = new List<Msg.CountryWarAtkMeInfoPojo>();

    /// <summary>
    /// The formations marching on the player's cities.
    /// </summary>
    public List<Msg.CountryWarAtkMeInfoPojo> GetAtkSelfFormationList()
    {
        return m_atkSelfFormationList;
    }
}
