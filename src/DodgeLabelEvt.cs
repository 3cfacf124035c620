/// <summary>
/// Holds the id of one unit, which Init sets.
/// </summary>
public class DodgeLabelEvt
{
    public int m_unitId;

    public void Init(int unitId)
    {
        m_unitId = unitId;
    }
}
