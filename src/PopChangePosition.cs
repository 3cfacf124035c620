using System.Collections.Generic;

/// <summary>
/// Popup to change a league member's rank, opened from the member operation popup; its view is not
/// shipped, so it only keeps the member and the member list it was opened with.
/// </summary>
public class PopChangePosition : CMonoBehaviour
{
    private Msg.SimplePlayerLeagueInfo m_data;
    private List<Msg.SimplePlayerLeagueInfo> m_data1;

    public void Init(Msg.SimplePlayerLeagueInfo data, List<Msg.SimplePlayerLeagueInfo> data1)
    {
        m_data = data;
        m_data1 = data1;
    }
}
