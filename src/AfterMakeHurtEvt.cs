/// <summary>
/// Sent with the unit ids of one hit, so that passive skills can react to it.
/// </summary>
public class AfterMakeHurtEvt
{
    public int m_srcUnitId;
    public int m_desUnitId;

    public void Init(int srcUnitId, int desUnitId)
    {
        m_srcUnitId = srcUnitId;
        m_desUnitId = desUnitId;
    }
}
