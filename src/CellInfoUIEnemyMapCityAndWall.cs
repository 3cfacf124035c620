using UnityEngine;

/// <summary>
/// The info panel of a world city, or a cell of its wall, held by another league. Not brought in
/// yet: only the entry points that the global war screen calls.
/// </summary>
public class CellInfoUIEnemyMapCityAndWall : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
