/// <summary>
/// One of the player's own idle or defending teams in a cell's team panel; its view is not shipped,
/// so it only keeps the team and the world-war screen it was made for.
/// </summary>
public class SelfIdleAndDefendTeamItem : UnityEngine.MonoBehaviour
{
    private GlobalWarFormationWrapper m_formationWrapper;
    private GlobalWarUiMgr m_uiMgr;

    public void Init(GlobalWarFormationWrapper formationWrapper, GlobalWarUiMgr uiMgr)
    {
        m_formationWrapper = formationWrapper;
        m_uiMgr = uiMgr;
    }
}
