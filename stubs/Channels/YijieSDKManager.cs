using UnityEngine;

/// <summary>
/// The Yijie channel's payment. No channel SDK runs here, so an order is only logged and stays
/// unpaid.
/// </summary>
public class YijieSDKManager : MonoBehaviour
{
    public int CpOrderId;
    public int RechargeId;

    public void Pay(RechargeData data, string payload)
    {
        Debug.Log("YijieSDKManager Pay " + data.rechargeId + " " + payload + " unpaid");
    }
}
