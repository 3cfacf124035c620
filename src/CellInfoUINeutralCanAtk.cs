using UnityEngine;

/// <summary>
/// The info panel of an unowned cell that can be attacked. Not brought in yet: only the entry
/// points that the global war screen calls.
/// </summary>
public class CellInfoUINeutralCanAtk : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
