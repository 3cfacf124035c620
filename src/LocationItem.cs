using UnityEngine;

/// <summary>
/// One of the player's marked points in the global war screen's location list. Not brought in yet:
/// only the entry points that the global war screen calls.
/// </summary>
public class LocationItem : MonoBehaviour
{
    public void Init(int pointId, string des, GlobalWarUiMgr uiMgr)
    {
    }
}
