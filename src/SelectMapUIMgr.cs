using UnityEngine;

/// <summary>
/// The global war screen of the whole map with the world cities and league marks. Not brought in
/// yet: only the entry points that the global war screen calls.
/// </summary>
public class SelectMapUIMgr : MonoBehaviour
{
    public void Init(GlobalWarUiMgr uiMgr)
    {
    }
}
