using UnityEngine;

/// <summary>
/// The info panel of the player's own plain or resource cell. Not brought in yet: only the entry
/// points that the global war screen calls.
/// </summary>
public class CellInfoUISelfCommonAndRes : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
