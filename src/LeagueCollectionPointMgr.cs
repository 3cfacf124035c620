using UnityEngine;

/// <summary>
/// The panel for saving a marked cell among the league's map points. Not brought in yet: only the
/// entry points that the global war screen calls.
/// </summary>
public class LeagueCollectionPointMgr : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo)
    {
    }
}
