/// <summary>
/// Sent when a unit has cast its skill: the caster's unit id.
/// </summary>
public class AfterCastSpellEvt
{
    public int m_srcUnit;

    public void Init(int srcUnit)
    {
        m_srcUnit = srcUnit;
    }
}
