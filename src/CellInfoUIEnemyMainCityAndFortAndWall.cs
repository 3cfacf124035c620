using UnityEngine;

/// <summary>
/// The info panel of another player's city or fort, or a cell of its wall. Not brought in yet:
/// only the entry points that the global war screen calls.
/// </summary>
public class CellInfoUIEnemyMainCityAndFortAndWall : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
