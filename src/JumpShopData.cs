/// <summary>
/// Opens the shop on a panel.
/// </summary>
public class JumpShopData
{
    public ShopUIManager.ShopShowPanel CurrentPanel { get; set; }
}
