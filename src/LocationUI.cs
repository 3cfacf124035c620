using UnityEngine;

/// <summary>
/// The title bar of the global war screen's location list, which its location button opens and
/// closes. Not brought in yet: only the entry points that the global war screen calls.
/// </summary>
public class LocationUI : MonoBehaviour
{
    public void Init(GlobalWarUiMgr uiMgr)
    {
    }
}
