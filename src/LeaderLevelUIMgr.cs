using UnityEngine;

/// <summary>
/// The global war screen of the leaders' levels. Not brought in yet: only the entry points that
/// the global war screen calls.
/// </summary>
public class LeaderLevelUIMgr : MonoBehaviour
{
    public void Init(GlobalWarUiMgr uiMgr)
    {
    }
}
