using UnityEngine;

/// <summary>
/// The info panel of a world city, or a cell of its wall, that no one holds. Not brought in yet:
/// only the entry points that the global war screen calls.
/// </summary>
public class CellInfoUINeutralMapCityAndWall : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
