/// <summary>
/// Sent when a hit takes a unit from alive to dead: the killer's and the victim's unit ids.
/// </summary>
public class KillTargetEvt
{
    public int m_srcTeamIndex;
    public int m_desTeamIndex;

    public void Init(int srcTeamIndex, int desTeamIndex)
    {
        m_srcTeamIndex = srcTeamIndex;
        m_desTeamIndex = desTeamIndex;
    }
}
