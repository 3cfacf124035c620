/*
 * Shows one purchasable recharge entry. Awake caches the child widgets and hooks the click. Init
 * fills in the title, a channel-dependent price, the icon, the description and the tag, and looks
 * up the item row that marks month cards. For an active month card, Update counts down from a
 * deadline that GetTime converts into realtimeSinceStartup seconds. A click either shows a
 * confirmation popup or calls SureBuy directly. SureBuy hands the entry to the VIPUIManager
 * singleton, requests an order id and sets the first-recharge flag.
 */
using System;
using Tuner.Data;
using Tuner.Event;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Msg;
using TDStruct;

public class RechargeItem : CMonoBehaviour
{
    private Transform m_Trans;
    private UILabel lbl_Title;
    private UILabel lbl_Price;
    private UILabel lbl_Price2;
    private UILabel lbl_Des1;
    private UILabel lbl_Des2;
    private UISprite spr_Icon;
    //月卡
    private GameObject obj_MonthCard;
    private UILabel lbl_cn;
    private UILabel lbl_LastTime_cn;
    private UILabel lbl_en;
    private UILabel lbl_LastTime_en;
    //限时标志
    private UISprite spr_Tag;
    private UILabel lbl_TagLab;

    private RechargeData m_TDData;
    private TDStruct.items m_iterData;
    /// <summary>
    /// Deadline expressed as a realtimeSinceStartup value in seconds, or 0 when no time is left;
    /// Update subtracts the current realtime from it.
    /// </summary>
    private long m_MonthCardTime = 0;
    private GameObject mDic;

    void Awake()
    {
        m_Trans = transform;
        this.InitRely();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only month-card items (type 7) with a non-zero MonthCardID show the countdown. Example:
        // if GetTime stored 86520 and realtimeSinceStartup is 200, the label formats 86320
        // seconds. Once the difference reaches 0, the MonthCard object is hidden.
        if (m_iterData.type == 7 && SingletonMgr.GetDataPool().PlayerInfo.MonthCardID != 0)
        {
            if (m_MonthCardTime - (long)Time.realtimeSinceStartup > 0)
            {
                obj_MonthCard.SetActive(true);
                // English shows the _en label pair and hides the _cn pair, and every other
                // language does the reverse. Both time labels get the same text, so whichever pair
                // is visible stays current.
                if (CommonUseConfig.m_Language == ELanguage.enEn)
                {
                    lbl_cn.gameObject.SetActive(false);
                    lbl_LastTime_cn.gameObject.SetActive(false);

                    lbl_en.gameObject.SetActive(true);
                    lbl_LastTime_en.gameObject.SetActive(true);
                }
                else
                {
                    lbl_en.gameObject.SetActive(false);
                    lbl_LastTime_en.gameObject.SetActive(false);

                    lbl_cn.gameObject.SetActive(true);
                    lbl_LastTime_cn.gameObject.SetActive(true);
                }
                lbl_LastTime_cn.text = TimeUtil.FormatTimeTo_Day(m_MonthCardTime - (long)Time.realtimeSinceStartup);
                lbl_LastTime_en.text = lbl_LastTime_cn.text;
            }
            else
            {
                obj_MonthCard.SetActive(false);
            }

        }
    }

    #region 初始化
    public override void InitRely()
    {
        lbl_Title = GUtil.FindGameObjectInChildren("lbl_Title", m_Trans).GetComponent<UILabel>();
        lbl_Price = GUtil.FindGameObjectInChildren("lbl_Price", m_Trans).GetComponent<UILabel>();
        lbl_Price2 = GUtil.FindGameObjectInChildren("lbl_Price2", m_Trans).GetComponent<UILabel>();
        lbl_Des1 = GUtil.FindGameObjectInChildren("lbl_Des1", m_Trans).GetComponent<UILabel>();
        lbl_Des2 = GUtil.FindGameObjectInChildren("lbl_Des2", m_Trans).GetComponent<UILabel>();
        spr_Icon = GUtil.FindGameObjectInChildren("spr_Icon", m_Trans).GetComponent<UISprite>();

        obj_MonthCard = GUtil.FindGameObjectInChildren("MonthCard", m_Trans);
        lbl_cn = GUtil.FindGameObjectInChildren("Label_cn", m_Trans).GetComponent<UILabel>();
        lbl_LastTime_cn = GUtil.FindGameObjectInChildren("lbl_LastTime_cn", m_Trans).GetComponent<UILabel>();
        lbl_en = GUtil.FindGameObjectInChildren("Label_en", m_Trans).GetComponent<UILabel>();
        lbl_LastTime_en = GUtil.FindGameObjectInChildren("lbl_LastTime_en", m_Trans).GetComponent<UILabel>();
        //限时标志
        spr_Tag = GUtil.FindGameObjectInChildren("spr_Tag", m_Trans).GetComponent<UISprite>();
        lbl_TagLab = GUtil.FindGameObjectInChildren("lbl_TagLab", m_Trans).GetComponent<UILabel>();
        
        mDic = GUtil.FindGameObjectInChildren("dicbg", transform);
        EventDelegate par = new EventDelegate(ClickMe);
        // The trigger is fetched rather than added, so the prefab must already carry a
        // UIEventTrigger.
        UIEventTrigger trigger = gameObject.GetComponent<UIEventTrigger>();
        trigger.onClick.Add(par);
    }
    #endregion

    #region 可调用回调
    public void Init(RechargeData data)
    {
        m_TDData = data;

        lbl_Title.text = m_TDData.gameItemName;

        //根据不同渠道改变价格格式
        if (CommonUseConfig.m_sdkType==ESdkType.en6WaveIosHk)
        {
            // For the iOS HK SDK type, lbl_Price2 shows the store's formatted currency string for
            // platProductId instead of the numeric price.
            lbl_Price.gameObject.SetActive(false);
            lbl_Price2.gameObject.SetActive(true);
            string chMoney = IOSIAPManager.GetCurrencyFormat(m_TDData.platProductId);
            lbl_Price2.text = chMoney;
        }
        else if (CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroidHk)
        {
            lbl_Price.gameObject.SetActive(false);
            lbl_Price2.gameObject.SetActive(true);
            // Android HK SDK type: the configured priceDes when IsMyCard is set, otherwise a
            // currency string from the SDK manager.
            if (CommonUseConfig.IsMyCard)
            {
                lbl_Price2.text = m_TDData.priceDes;
            }
            else
            {
                string chMoney = FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().GetCurrencyFormat(m_TDData.platProductId);
                lbl_Price2.text = chMoney;
            }

        }
        else if(CommonUseConfig.m_Channel=="510001"|| CommonUseConfig.m_Channel == "510002" || CommonUseConfig.m_Channel == "510003"
            ||CommonUseConfig.m_sdkType==ESdkType.enBradeniaAndroid
            ||CommonUseConfig.m_sdkType == ESdkType.enBradeniaIOS)
        {
            // The listed channel codes and the two SDK types in this condition show the configured
            // priceDes text.
            lbl_Price.gameObject.SetActive(false);
            lbl_Price2.gameObject.SetActive(true);
            lbl_Price2.text = m_TDData.priceDes;
        }
        else
        {
            // Default case: the numeric price goes in lbl_Price. After every branch exactly one of
            // the two price labels is active.
            lbl_Price.gameObject.SetActive(true);
            lbl_Price.text = m_TDData.price.ToString();
            lbl_Price2.gameObject.SetActive(false);
        }

        UITools.SetIconSprByName(spr_Icon, m_TDData.icon);
        spr_Icon.MakePixelPerfect();

        // The items row for gameItemId supplies the type that marks month cards (7). Update, Init
        // and SureBuy all read it.
        m_iterData = TDRoot.getTable("items").GetStruct<items>(m_TDData.gameItemId);

        if (m_iterData.type == 7 && SingletonMgr.GetDataPool().PlayerInfo.MonthCardID != 0)
        {
            // GetTime runs only for an active month card; otherwise m_MonthCardTime keeps its
            // previous value, which is 0 on a fresh object.
            this.GetTime();
        }

        this.ShowLabel();
        ShowTag();
    }

    #endregion

    #region 私有方法

    //得到月卡剩余时间
    private void GetTime()
    {
        long serverTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();

        // The difference is divided by 1000 and then added to realtimeSinceStartup seconds, so
        // both times are treated as milliseconds. Example: 86,400,000 remaining at realtime 120
        // gives a deadline of 86520. A remainder that is not positive stores 0, which Update shows
        // as expired.
        m_MonthCardTime = (SingletonMgr.GetDataPool().PlayerInfo.MonthCardEndTime - serverTime) / 1000;
        if (m_MonthCardTime > 0)
        {
            m_MonthCardTime = m_MonthCardTime + (long)Time.realtimeSinceStartup;
        }
        else
        {
            m_MonthCardTime = 0;
        }
    }
    private void ShowLabel()
    {
         
        if (string.IsNullOrEmpty(m_TDData.rechargeDes))
        {
            // mDic is only hidden here, never shown again, when rechargeDes is empty.
            mDic.gameObject.SetActive(false);
        }
        // An id already in the double-reward list gets rechargeDes. Otherwise, including when the
        // list is null, it gets firstRechargeDes.
        if (SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward != null && SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward.Contains(m_TDData.rechargeId))
        {
            lbl_Des1.text = m_TDData.rechargeDes;
        }
        else
        {
            lbl_Des1.text = m_TDData.firstRechargeDes;
        }
        if (CommonUseConfig.m_Channel == "510001" || CommonUseConfig.m_Channel == "510002" || CommonUseConfig.m_Channel == "510003"
            || CommonUseConfig.m_sdkType == ESdkType.enBradeniaAndroid || CommonUseConfig.m_sdkType == ESdkType.enBradeniaIOS || CommonUseConfig.m_Language==ELanguage.enEn)
        {
            // The listed channels, the two SDK types and English get a 16-point, shrink-to-fit,
            // 64-high layout. The width is raised by 10 from its current value on every call.
            lbl_Des1.fontSize = 16;
            lbl_Des1.overflowMethod = UILabel.Overflow.ShrinkContent;
            lbl_Des1.height = 64;
            lbl_Des1.width += 10;
            lbl_Des1.transform.localPosition = new Vector3(-80,32,0);
        }
        else
        {
            lbl_Des1.transform.localPosition = new Vector3(-76,25,0);
        }
    }
    private void ShowTag()
    {
        lbl_TagLab.text = m_TDData.bestSeller;
        if (string.IsNullOrEmpty(m_TDData.bestSeller))
        {
            // An empty bestSeller hides the tag's parent object together with the tag.
            lbl_TagLab.transform.parent.gameObject.SetActive(false);
        }
        // Compares rechargeId with the double-reward list, as ShowLabel does.
        for (int i = 0; i < SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward.Count; i++)
        {
            // A match hides lbl_Des1, so an item in the double-reward list keeps the rechargeDes
            // text from ShowLabel but does not show it.
            if (m_TDData.rechargeId == SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward[i])
            {
                lbl_Des1.gameObject.SetActive(false);
            }
        }
    }
    private void ClickMe()
    {
        SingletonMgr.GetSoundMgr().PlayUISound("kachouchu", false);
        string str = MultiLanguageUtil.ConvertLanguage("购买");
        // When the SDK asks for confirmation, SureBuy runs only from the popup, whose prompt holds
        // the price text and item name. Otherwise SureBuy runs at once with a null argument, which
        // it does not use.
        if (FrameUtil.GetSDKSpecialBase().IsShowBuyTips())
        {
            SingletonMgr.GetPop().PopWindowUnderUIRoot(string.Format(MultiLanguageUtil.ConvertLanguage("是否花费{0}购买{1}?"), m_TDData.priceDes, m_TDData.gameItemName), SureBuy);
        }
        else
        {
            SureBuy(null);
        }
    }
    private void SureBuy(System.Object value)
    {
        SingletonMgr.GetSoundMgr().PlayUISound("popup_03", false);
        // The selected entry is stored on VIPUIManager before the order id is requested.
        Tuner.SingletonCMono<VIPUIManager>.Instance.m_RData = m_TDData;

        FrameUtil.GetSDKSpecialBase().GetSDKManager().GetOrderId(m_TDData);

        //非月卡类型商品如果奖励翻倍列表中没有时为首充的标识
        if (SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward.Contains(m_TDData.rechargeId) == false && m_iterData.type != 7)
        {
            // Example: rechargeId 3 with a list of {1, 2} on a type 1 item gives true. The same id
            // on a type 7 item gives false.
            Tuner.SingletonCMono<VIPUIManager>.Instance.m_IsFirstRecharge = true;
        }
        else
        {
            //不是首充
            Tuner.SingletonCMono<VIPUIManager>.Instance.m_IsFirstRecharge = false;
        }
    }
    #endregion
}
