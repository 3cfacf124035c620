/// <summary>
/// Sent on event 53 when a passive effect summons: the side, and 1 for a unit or 2 for a building.
/// </summary>
public class FamilyEventData
{
    public SideIdType m_sideId;
    public int m_type;

    public FamilyEventData(SideIdType sideId, int type)
    {
        m_sideId = sideId;
        m_type = type;
    }
}
