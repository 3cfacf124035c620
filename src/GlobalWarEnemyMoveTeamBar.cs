using UnityEngine;

/// <summary>
/// One bar of the global war screen's move team grid: another player's formation marching on the
/// player. Not brought in yet: only the entry points that the global war screen calls.
/// </summary>
public class GlobalWarEnemyMoveTeamBar : MonoBehaviour
{
    public void Init(Msg.CountryWarAtkMeInfoPojo atkMeInfo, GlobalWarUiMgr uiMgr)
    {
    }

    public void Clear()
    {
    }
}
