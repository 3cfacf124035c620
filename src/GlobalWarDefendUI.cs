using UnityEngine;

/// <summary>
/// The global war screen for sending formations to defend a cell. Not brought in yet: only the
/// entry points that the global war screen calls.
/// </summary>
public class GlobalWarDefendUI : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
