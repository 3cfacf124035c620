using UnityEngine;

/// <summary>
/// The global war screen for picking a birth point, shown to a player who has none yet. Not
/// brought in yet: only the entry points that the global war screen calls.
/// </summary>
public class BirthPointUIMgr : MonoBehaviour
{
    public void Init(GlobalWarUiMgr uiMgr, System.Collections.Generic.List<Msg.SimpleCountryWarPlayer> groupPlayers, bool isChange)
    {
    }
}
