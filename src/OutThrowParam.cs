using UnityEngine;

/// <summary>
/// One thing thrown onto the map: what it does when it lands (m_outType, with m_param), and where,
/// when, for which side and with what value it was thrown.
/// </summary>
public class OutThrowParam
{
    public OutThrowEnum m_outType;
    public string m_param;
    public int m_srcUnitId;
    public Vector3 m_pos;
    public float m_delay;
    public SideIdType m_sideId;
    public float m_value;
}
