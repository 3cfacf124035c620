/// <summary>
/// Sent when a unit's state that passive skill conditions watch starts or ends.
/// </summary>
public class PassiveSkillConditionEventData
{
    public SideIdType m_sideId;
    public int m_unitID;
    public int m_conditionType;
    public float m_value;

    public PassiveSkillConditionEventData(SideIdType sideId, int unitID, int conditionType, float value)
    {
        m_sideId = sideId;
        m_unitID = unitID;
        m_conditionType = conditionType;
        m_value = value;
    }
}
