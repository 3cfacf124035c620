/// <summary>
/// Panel to appoint a league member to one of the posts the league holds; its view is not shipped,
/// so it only keeps the member being appointed.
/// </summary>
public class LeagueMemberCountryChangePost : CMonoBehaviour
{
    private Msg.SimplePlayerLeagueInfo m_data;

    public void Init(Msg.SimplePlayerLeagueInfo data)
    {
        m_data = data;
    }
}
