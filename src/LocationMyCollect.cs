using UnityEngine;

/// <summary>
/// One of the player's own cities in the global war screen's location list. Not brought in yet:
/// only the entry points that the global war screen calls.
/// </summary>
public class LocationMyCollect : MonoBehaviour
{
    public void Init(int pointId, string cityName, Msg.CountryWarCityTypeEnum cityType, GlobalWarUiMgr uiMgr)
    {
    }
}
