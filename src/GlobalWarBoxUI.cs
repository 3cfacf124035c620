using UnityEngine;

/// <summary>
/// The info panel of the player's own cell that holds a reward box. Not brought in yet: only the
/// entry points that the global war screen calls.
/// </summary>
public class GlobalWarBoxUI : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
