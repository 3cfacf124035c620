using UnityEngine;

/// <summary>
/// The info panel of an unowned water or mountain cell, which cannot be attacked. Not brought in
/// yet: only the entry points that the global war screen calls.
/// </summary>
public class CellInfoUINeutralCannotAtk : MonoBehaviour
{
    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
    }
}
