using System.Collections.Generic;

/// <summary>
/// The PVE stages the player has reached, as the login message sends them.
/// </summary>
public class PveDataMgr
{
    public List<Msg.PVE> PveList = new List<Msg.PVE>();
}
