using UnityEngine;

/// <summary>
/// The mini map in a corner of the global war screen. Not brought in yet: only the entry points
/// that the global war screen calls.
/// </summary>
public class GlobalWarMiniMap : MonoBehaviour
{
    public void Init(GlobalWarUiMgr uiMgr)
    {
    }
}
