using System.Collections.Generic;

/// <summary>
/// The player's own global war formations, kept by GlobalWarDataMgr from the country-war info.
/// </summary>
public class GlobalWarFormationDataMgr
{
    List<GlobalWarFormationWrapper> m_selfFormationList = new List<GlobalWarFormationWrapper>();

    public void SetSelfFormations(List<Msg.CountryWarSimpleFormation> formations)
    {
        m_selfFormationList.Clear();
        foreach (Msg.CountryWarSimpleFormation formation in formations)
        {
            m_selfFormationList.Add(new GlobalWarFormationWrapper(formation));
        }
    }

    public List<GlobalWarFormationWrapper> GetSelfFormationList()
    {
        return m_selfFormationList;
    }

    /// <summary>
    /// Null when the player has no formation with that id.
    /// </summary>
    public GlobalWarFormationWrapper GetSelfFormation(int formationId)
    {
        return m_selfFormationList.Find(f => f.m_formationMsg.FormationId == formationId);
    }

    public int GetSelfFormationCount()
    {
        return m_selfFormationList.Count;
    }

    /// <summary>
    /// A formation is free when it is neither on the road nor out on a march.
    /// </summary>
    public int GetSelfCanUseFormationCount()
    {
        int count = 0;
        foreach (GlobalWarFormationWrapper formation in m_selfFormationList)
        {
            if (!formation.IsShowTeamBar() && !formation.IsMarchState())
            {
                count++;
            }
        }
        return count;
    }
}
