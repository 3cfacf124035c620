using UnityEngine;

/// <summary>
/// One bar of the global war screen's move team grid: one of the player's formations on the road.
/// Not brought in yet: only the entry points that the global war screen calls.
/// </summary>
public class GlobalWarSelfMoveTeamBar : MonoBehaviour
{
    public void Init(GlobalWarFormationWrapper formationInfo, GlobalWarUiMgr uiMgr)
    {
    }

    public void Clear()
    {
    }
}
