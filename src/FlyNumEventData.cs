/// <summary>
/// A floating word or number over a unit in the battle (event 20259).
/// </summary>
public class FlyNumEventData
{
    public FlyNumEnum m_Type;
    public int m_SrcUnitID;
    public int m_DesUnitID;
    public bool m_Show;
    public string m_CustomStr;
    public float m_FloatNum;
}
