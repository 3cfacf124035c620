using UnityEngine;

/// <summary>
/// One goods cell of the festival screen's refreshable shop: the FestivalMall row's item, count
/// and price. Its buy button asks the screen above it (BuyFourShopItem) to buy the goods.
/// </summary>
public class FourSacrificesCenterBuyItem : MonoBehaviour
{
    private Msg.StoreGoods m_goods;

    private void Awake()
    {
        GUtil.FindGameObjectInChildren("BuyBtn", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBuyClick));
    }

    public void Init(Msg.StoreGoods goods)
    {
        m_goods = goods;
        TDStruct.FestivalMall row = Tuner.Data.TDRoot.getTable("FestivalMall").GetStruct<TDStruct.FestivalMall>(goods.Id);
        GUtil.FindGameObjectInChildren("Lbel", transform).GetComponent<UILabel>().text = row.name + " x" + goods.Num;
        GUtil.FindGameObjectInChildren("PriceLabel", transform).GetComponent<UILabel>().text = row.Price.ToString();
        GUtil.FindGameObjectInChildren("Sold", transform).SetActive(goods.IsBuy);
    }

    private void OnBuyClick()
    {
        for (Transform t = transform.parent; t != null; t = t.parent)
        {
            t.gameObject.SendMessage("BuyFourShopItem", m_goods.Id, SendMessageOptions.DontRequireReceiver);
        }
    }
}
