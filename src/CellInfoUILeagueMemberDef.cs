using UnityEngine;

/// <summary>
/// The info panel of a league member's cell, which the player can help defend. Not brought in yet:
/// only the entry points that the global war screen calls.
/// </summary>
public class CellInfoUILeagueMemberDef : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
