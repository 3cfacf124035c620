using UnityEngine;

/// <summary>
/// The global war screen's button that zooms the world map. Not brought in yet: only the entry
/// points that the global war screen calls.
/// </summary>
public class GlobalWarZoomButton : MonoBehaviour
{
    public void Init(GlobalWarUiMgr uiMgr)
    {
    }
}
