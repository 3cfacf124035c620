/// <summary>
/// Carries the ids of a source unit and a destination unit.
/// </summary>
public class CriticalHurtEvent
{
    public int m_srcUnitId;
    public int m_desUnitId;
}
