using UnityEngine;

/// <summary>
/// One goods cell of the festival screen's refreshable shop. Not brought in yet: only the entry
/// that the screen fills it by; its view (ui/FourSacrifices/CenteShopItem) is not shipped.
/// </summary>
public class FourSacrificesCenterBuyItem : MonoBehaviour
{
    public void Init(Msg.StoreGoods goods)
    {
    }
}
