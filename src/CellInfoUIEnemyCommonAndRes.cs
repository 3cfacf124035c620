using UnityEngine;

/// <summary>
/// The info panel of another player's plain or resource cell. Not brought in yet: only the entry
/// points that the global war screen calls.
/// </summary>
public class CellInfoUIEnemyCommonAndRes : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
