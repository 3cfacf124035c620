/// <summary>
/// Pairs the id of a unit that hurt another with the id of the unit it hurt.
/// </summary>
public class SkillHurtEvt
{
    public int m_srcUnitId;
    public int m_desUnitId;

    public SkillHurtEvt(int srcUnitId, int desUnitId)
    {
        m_srcUnitId = srcUnitId;
        m_desUnitId = desUnitId;
    }
}
