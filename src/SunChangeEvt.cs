/// <summary>
/// Sent on event 42 when a unit's sunlight drops: the unit and how much it lost.
/// </summary>
public class SunChangeEvt
{
    public int m_srcUnit;
    public int m_sun;
}
