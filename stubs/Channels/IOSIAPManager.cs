using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The app store purchase. No store runs here: the product list stays empty and every purchase
/// ends cancelled, which the store's listener reports as event 20002.
/// </summary>
public static class IOSIAPManager
{
    /// <summary>
    /// The recharge item of the purchase under way.
    /// </summary>
    public static RechargeData mRecharge;

    /// <summary>
    /// The store's product list; it stays empty with no store.
    /// </summary>
    public static List<StoreKitProduct> m_Products = new List<StoreKitProduct>();

    public static void RequestProductData()
    {
        Debug.Log("IOSIAPManager RequestProductData: no store");
    }

    public static void PurchaseProduct(string productId)
    {
        Debug.Log("IOSIAPManager PurchaseProduct " + productId + " cancelled");
        mRecharge = null;
        SingletonMgr.GetEventMgr().DispatchEvent(20002, null);
    }

    /// <summary>
    /// The store's price text of the product; with no product list there is none.
    /// </summary>
    public static string GetCurrencyFormat(string productId)
    {
        return string.Empty;
    }
}
