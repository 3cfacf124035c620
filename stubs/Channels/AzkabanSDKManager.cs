using UnityEngine;

/// <summary>
/// The Azkaban channel's login, payment and role report. No channel SDK runs here: the calls are
/// only logged, a login gets no answer and an order stays unpaid.
/// </summary>
public class AzkabanSDKManager : MonoBehaviour
{
    public void Login()
    {
        Debug.Log("AzkabanSDKManager Login: no answer");
    }

    public void Pay(string orderId, string productName, string productDes, string price, string productId, string currencyName, string productCount, string payload, RechargeData data)
    {
        Debug.Log("AzkabanSDKManager Pay " + orderId + " " + productId + " " + price + " unpaid");
    }

    public void SaveRoleInfo(string type)
    {
        Debug.Log("AzkabanSDKManager SaveRoleInfo " + type);
    }

    /// <summary>
    /// The channel's price text of the product; with no channel SDK there is none.
    /// </summary>
    public string GetCurrencyFormat(string productId)
    {
        return string.Empty;
    }
}
