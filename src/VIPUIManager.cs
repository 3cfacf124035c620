using UnityEngine;

/// <summary>
/// The VIP and recharge screen, holding only its recharge page: one RechargeItem per item of the
/// web API's recharge list. A store entry keeps the item being bought in m_RData and whether it is a
/// first top-up in m_IsFirstRecharge; the store's answer ends the purchase with its message.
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
    private UIGrid m_Grid;
    private GameObject m_Item;

    void Awake()
    {
        _instance = this;
        m_Grid = GUtil.FindGameObjectInChildren("RechargeGrid", transform).GetComponent<UIGrid>();
        m_Item = GUtil.FindGameObjectInChildren("RechargeItem", transform);
        GUtil.FindGameObjectInChildren("Back", transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBackClick));
    }

    void Start()
    {
        SingletonMgr.GetJumpTo().RegisterJumper(this);
        SingletonMgr.GetEventMgr().addEventCallBack(20001, PurchaseFailedCallback);
        SingletonMgr.GetEventMgr().addEventCallBack(20002, PurchaseCancelCallback);
        SingletonMgr.GetEventMgr().addEventCallBack(20230, RechargeItemCallback);
    }

    void OnDestroy()
    {
        _instance = null;
        SingletonMgr.GetJumpTo().CancelJumper(this);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20001, PurchaseFailedCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20002, PurchaseCancelCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20230, RechargeItemCallback);
    }

    public void Init(EUIType uiType, EVIP panel, int index)
    {
        ShowRecharge();
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// The list may still be on its way at login; 20230 brings it.
    /// </summary>
    void ShowRecharge()
    {
        UITools.ClearList(m_Grid.transform);
        if (SingletonMgr.GetDataPool().m_rechargeData != null)
        {
            foreach (RechargeData data in SingletonMgr.GetDataPool().m_rechargeData)
            {
                UITools.InstantiateGameObject(m_Item, m_Grid.transform).AddComponent<RechargeItem>().Init(data);
            }
        }
        m_Item.SetActive(false);
        m_Grid.Reposition();
    }

    void RechargeItemCallback(int id, object value)
    {
        m_Item.SetActive(true);
        ShowRecharge();
    }

    void PurchaseFailedCallback(int id, object value)
    {
        SingletonMgr.GetPop().PopWindowUnderUIRoot(MultiLanguageUtil.ConvertLanguage("订单失败!") + (value as string));
    }

    void PurchaseCancelCallback(int id, object value)
    {
        SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("订单已取消") });
    }

    void OnBackClick()
    {
        SingletonMgr.GetJumpTo().BackUI();
    }
}
