using UnityEngine;

/// <summary>
/// The Bradenia channel's login, reports and payment. No channel SDK runs here: the calls are only
/// logged, a login gets no answer and an order stays unpaid.
/// </summary>
public class BradeniaSDKMgr : MonoBehaviour
{
    public int CpOrderId;
    public int RechargeId;

    public void Init()
    {
        Debug.Log("BradeniaSDKMgr Init");
    }

    /// <summary>
    /// The channel that the SDK would report: the package's own.
    /// </summary>
    public string GetChannel()
    {
        return CommonUseConfig.m_Channel;
    }

    public void doLogin()
    {
        Debug.Log("BradeniaSDKMgr doLogin: no answer");
    }

    public void offLine()
    {
        Debug.Log("BradeniaSDKMgr offLine");
    }

    public void loginGame(string roleType, int level, string serverId, string roleName)
    {
        Debug.Log("BradeniaSDKMgr loginGame " + level + " " + serverId + " " + roleName);
    }

    public void recordLevel(string roleType, int level, string serverId, string roleName)
    {
        Debug.Log("BradeniaSDKMgr recordLevel " + level + " " + serverId + " " + roleName);
    }

    public void doPay(RechargeData data)
    {
        Debug.Log("BradeniaSDKMgr doPay " + data.rechargeId + " unpaid");
    }
}
