/// <summary>
/// Holds a source unit id, a target unit id and a back-attack flag, all three set together by Init.
/// </summary>
public class BackAttackLabelEvt
{
    public int m_srcUnitId;
    public int m_desUnitId;
    public bool m_isBackAttack;

    public void Init(int srcUnitId, int desUnitId, bool isBackAttack)
    {
        m_srcUnitId = srcUnitId;
        m_desUnitId = desUnitId;
        m_isBackAttack = isBackAttack;
    }
}
