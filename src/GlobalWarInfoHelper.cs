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

    /// <summary>
    /// The level of a marked point. Map cells have no level of their own yet (GlobalWarCell.GetLevel
    /// is 1 for every cell), so every point is level 1.
    /// </summary>
    public int GetLevel(Msg.CountryWarPlayerCollectPoint point)
    {
        return 1;
    }
}
