/// <summary>
/// One hit of the battle's statistics: who hit whom for how much, and the attacker's side.
/// </summary>
public class AtkHistory
{
    public int m_srcUnitId;
    public int m_desUnitId;
    public int m_hurt;
    public SideIdType m_sideId;

    public AtkHistory(int srcUnitId, int desUnitId, int hurt, SideIdType sideId)
    {
        m_srcUnitId = srcUnitId;
        m_desUnitId = desUnitId;
        m_hurt = hurt;
        m_sideId = sideId;
    }
}
