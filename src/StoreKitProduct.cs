/// <summary>
/// A product of the app store's list (IOSIAPManager.m_Products). No store runs here, so none is
/// ever made.
/// </summary>
public class StoreKitProduct
{
    public string productIdentifier = string.Empty;

    public override string ToString()
    {
        return productIdentifier;
    }
}
