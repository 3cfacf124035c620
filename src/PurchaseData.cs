/// <summary>
/// Holds a purchase's item count, integer price, currency and name as settable properties; numbers
/// start at 0 and strings at null.
/// </summary>
public class PurchaseData
{
    public PurchaseData() { }

    public int m_ItemNum
    {
        get;
        set;
    }

    public int m_ItemPrice
    {
        get;
        set;
    }

    public string m_ItemPriceCurrency
    {
        get;
        set;
    }

    public string m_ItemName
    {
        get;
        set;
    }
}
