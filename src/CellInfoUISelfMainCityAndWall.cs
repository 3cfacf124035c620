using UnityEngine;

/// <summary>
/// The info panel of the player's own main or branch city, or a cell of its wall. Not brought in
/// yet: only the entry points that the global war screen calls.
/// </summary>
public class CellInfoUISelfMainCityAndWall : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
