/// <summary>
/// A floating damage or heal number.
/// </summary>
public class FlyNumHurtEvtData : FlyNumEventData
{
    public int m_Num;
    public bool m_isCritical;
    public bool m_isResist;
    public Porperty m_Porperty;
}
