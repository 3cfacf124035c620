/// <summary>
/// Why a unit's hp changed, given with each SetHp.
/// </summary>
public class HpChangeReson
{
    public EHpChangeReason m_reason;

    public HpChangeReson(EHpChangeReason reason)
    {
        m_reason = reason;
    }
}
