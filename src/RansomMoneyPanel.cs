using UnityEngine;

/// <summary>
/// The panel where a player held by another league pays a ransom. Not brought in yet: only the
/// entry points that the global war screen calls.
/// </summary>
public class RansomMoneyPanel : MonoBehaviour
{
    public void Init(GlobalWarUiMgr uiMgr)
    {
    }
}
