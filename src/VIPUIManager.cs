using UnityEngine;

/// <summary>
/// The VIP and recharge screen. Not brought in yet: only the entry that the main city's code opens
/// it by; its view is not shipped, so opening it stops at the missing view. A store entry keeps the
/// item being bought in m_RData and whether it is a first top-up in m_IsFirstRecharge.
/// </summary>
public class VIPUIManager : Tuner.SingletonCMono<VIPUIManager>, IJumper
{
    public enum EVIP
    {
        EVIPDes,
        ERecharge,
    }

    public RechargeData m_RData;
    public bool m_IsFirstRecharge;

    void Awake()
    {
        _instance = this;
    }

    void OnDestroy()
    {
        _instance = null;
    }

    public void Init(EUIType uiType, EVIP panel, int index)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
