/// <summary>
/// A floating-number event that also carries a WordLabelType value.
/// </summary>
public class FlyNumShieldEvtData : FlyNumEventData
{
    public WordLabelType m_WorldType;
}
