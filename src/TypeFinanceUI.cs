/*
 * Runs a level-based fund: the player buys one recharge item once, then claims a reward for each
 * GrowthReward level reached. Awake loads the recharge data for item 140001 and builds the UI, and
 * Start registers the server and SDK callbacks. UpdateConditionData redraws the buy button and one
 * pooled row per level. A buy goes through a confirm popup, then a 30-second cooldown in SureBuy,
 * and then an SDK order request while a "buying" prompt shows. SDK replies hide the prompt. A
 * recharge push resets the cooldown and redraws. Row clicks call OnGetRewardCall, whose server
 * reply shows the rewards and redraws.
 */
using Msg;
using System;
using Tuner;
using Tuner.Data;
using Tuner.Event;
using UnityEngine;
using System.Collections.Generic;
using System.IO;

//理财基金
public class TypeFinanceUI : CMonoBehaviour
{
    /// <summary>
    /// Set only through Init; CheckReminder uses it.
    /// </summary>
    private TabItem m_Tab_obj;

    private Transform m_Trans;

    /// <summary>
    /// Template row, cloned for each level and kept inactive when not building.
    /// </summary>
    private GameObject m_Item;

    private UIGrid m_Table;

    private GameObject m_Btn;

    private UIButton m_UIBtn;

    private UILabel m_BtnLabel;

    private UISprite m_BtnSprite;

    //描述
    private UILabel m_Des;

    //title
    private UILabel m_Title;

    //活动背景图
    private UITexture m_BG;

    private UIScrollView m_RewardScroll;


    //充值ID
    private const int m_RechargetID = 140001;

    //充值界面
    private GameObject m_RechargingPrompt_go;

    /// <summary>
    /// 标准元宝
    /// </summary>
    private RechargeData m_TDData;

    /// <summary>
    /// Together with m_iterData, not used by any code below.
    /// </summary>
    private RechargeData m_RData;

    private TDStruct.items m_iterData;

    //等级表
    private List<int> m_DataList = new List<int>();

    //itemlist
    private List<ConditionFinanceItem> m_ItemList = new List<ConditionFinanceItem>();

    //是否可以购买
    private bool isCanBuy=true;

    //充值最大cd
    float m_maxcd = 30.0f;

    /// <summary>
    /// m_TDData is fetched before InitRely because InitRely ends in UpdateConditionData, whose
    /// price label reads it.
    /// </summary>
    void Awake()
    {
        m_TDData = SingletonMgr.GetDataPool().GetRechargeDataByItemID(m_RechargetID);
        m_Trans = transform;
        InitRely();
    }

    /// <summary>
    /// Callbacks are registered in Start, after Awake has already drawn the panel once.
    /// </summary>
    void Start()
    {
        SingletonMgr.GetEventMgr().addEventCallBack(20058, OnRecharge_OtakuCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack(20001, PurchaseFailedCallback);
        SingletonMgr.GetEventMgr().addEventCallBack(20002, PurchaseCancelCallback);
        SingletonMgr.GetEventMgr().addEventCallBack(20003, PurchaseSuccessCallback);
        SingletonMgr.GetEventMgr().addEventCallBack(20216, RewardCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack(20217, RewardPushCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack(20060, ShowIosRechargeUI);
        SingletonMgr.GetEventMgr().addEventCallBack(20230, RechargeItemCallback);
    }
    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20058, OnRecharge_OtakuCallBack);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20001, PurchaseFailedCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20002, PurchaseCancelCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20003, PurchaseSuccessCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20216, RewardCallBack);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20217, RewardPushCallBack);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20060, ShowIosRechargeUI);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener(20230, RechargeItemCallback);
    }

    /// <summary>
    /// Only acts if Awake found no recharge data; it retries the lookup and refreshes the price
    /// label.
    /// </summary>
    void RechargeItemCallback(int id, object value)
    {
        if (m_TDData == null)
        {
            m_TDData = SingletonMgr.GetDataPool().GetRechargeDataByItemID(m_RechargetID);

            UpdateBuyBtnState();
        }
    }

    void UpdateBuyState(int id, object value)
    {
        UpdateConditionData();
    }

    /// <summary>
    /// 领取
    /// </summary>
    void RewardCallBack(int id, object value)
    {
        // This payload arrives as an already-built message object, not as raw bytes.
        TakeGrowthRewardS2C a = value as TakeGrowthRewardS2C;

        if (a.ErrCode == 0)
        {
            List<IconData>  listdata =    UITools.CalcGetRewardToIconDataList(a.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, listdata);

            SingletonMgr.GetDataPool().SetMsgReward(a.Reward,true);
        }
      

        // Redraws even when ErrCode is nonzero, so the rows always match the DataPool.
        UpdateConditionData();
    }

    /// <summary>
    /// 充值推送
    /// </summary>
    void RewardPushCallBack(int id, object value)
    {
        m_RechargingPrompt_go.SetActive(false);

        // Setting the cooldown back to its 30-second ceiling lets the next purchase start at once.
        m_maxcd = (float)30;
        UpdateConditionData();
    }

    /// <summary>
    /// 更新购买btn状态
    /// </summary>
    void UpdateBuyBtnState()
    {
        

        // A GrowthThingId of 0 means the fund has not been bought yet, so only then can it be
        // bought.
        isCanBuy = SingletonMgr.GetDataPool().PlayerInfo.m_GrowthThingId == 0 ? true : false;
        m_UIBtn.isEnabled = isCanBuy;

        string str = MultiLanguageUtil.ConvertLanguage("购买");

        string price = string.Empty;

        if (!isCanBuy)
        {
            str = MultiLanguageUtil.ConvertLanguage("已购买");
        }
        else
        {
            // The price is looked up from the store SDK for the zh_TW SDK types; for any other SDK
            // type under zh_TW it stays empty.
            if (m_TDData != null)
            {
               switch (CommonUseConfig.m_Language)
                {
                   case ELanguage.enZh_TW:
                        if (CommonUseConfig.m_sdkType == ESdkType.en6WaveIosHk)
                        {
                            price = IOSIAPManager.GetCurrencyFormat(m_TDData.platProductId);

                        }
                        else if (CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroidHk)
                        {
                            if (CommonUseConfig.IsMyCard)
                                price = m_TDData.priceDes;
                            else
                                price = FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().GetCurrencyFormat(m_TDData.platProductId);
                        }
                        break;
                    case ELanguage.enJa_JP:
                        // Japanese shows a yen sign before the raw price; every other language
                        // uses the table's price description.
                        price = "¥" + m_TDData.price;
                            break;
                    default:
                        price = m_TDData.priceDes;
                        break;
                }         
            }
        }

        // A price is put in front of the label even when empty, e.g. "$4.99 Buy", or " Bought"
        // with a leading space once bought.
        str = price + " " + str;
        m_BtnLabel.text = str;
    }



    /// <summary>
    /// 更新界面
    /// </summary>
    void  UpdateConditionData()
    {
        UpdateBuyBtnState();

        // Rows are reused by index: the pool grows to the table length and extra rows are hidden,
        // so repeated redraws create no duplicate rows.
        TDStruct.GrowthReward[] structArray = TDRoot.getTable("GrowthReward").GetAllStruct<TDStruct.GrowthReward>();

        int lenth = structArray.Length;

        // The template is made active so that its clones come out active, and it is hidden again
        // after the loop.
        m_Item.SetActive(true);

        for (int i = 0; i < lenth; i++)
        {
            //奖励
            List<IconData> awards = DataPool.GetRewardData(structArray[i].rewardID);

            if (i >= m_ItemList.Count)
            {
                GameObject item = UITools.InstantiateGameObject(m_Item, m_Table.transform);
                ConditionFinanceItem info = item.AddComponent<ConditionFinanceItem>();
                m_ItemList.Add(info);
            }

            m_ItemList[i].gameObject.SetActive(true);

            string  desc = MultiLanguageUtil.ConvertLanguage("等级达到{0}级");
            desc = string.Format(desc,structArray[i].Level);
            int btype = 0;
            // btype 2 means locked (fund not bought or level too low), 1 means claimed, and 0
            // means claimable. For example, at player level 25 with the fund bought, an unclaimed
            // level-20 row gets 0 and a level-30 row gets 2.
            if (SingletonMgr.GetDataPool().PlayerInfo.m_GrowthThingId == 0 || SingletonMgr.GetDataPool().PlayerInfo.Level < structArray[i].Level)
            {
                //条件未满足
                btype = 2;
            }
            else if (SingletonMgr.GetDataPool().PlayerInfo.m_TakedGrowthRewardLevel.Contains(structArray[i].Level))
            {
                //已领取
                btype = 1;
            }

            // The row calls OnGetRewardCall with its level when clicked.
            m_ItemList[i].Init(structArray[i].Level, desc, awards, btype, OnGetRewardCall);
        }

        for (int i = lenth; i < m_ItemList.Count; i++)
        {
            m_ItemList[i].gameObject.SetActive(false);
        }

        m_Item.SetActive(false);

        m_Table.Reposition();

        m_RewardScroll.ResetPosition();
    }

    /// <summary>
    /// 领取
    /// </summary>
    /// <param name="ID">领取的等级</param>
    public void OnGetRewardCall(int ID)
    {

        // Repeats the three row conditions so that a locked or already claimed level never sends a
        // request.
        if (SingletonMgr.GetDataPool().PlayerInfo.m_GrowthThingId == 0)
  
        {
            return;
        }
        if (ID > SingletonMgr.GetDataPool().PlayerInfo.Level)
        {
            return;
        }
        if (SingletonMgr.GetDataPool().PlayerInfo.m_TakedGrowthRewardLevel.Contains(ID))
        {
            return;
        }
        // The request carries only the level being claimed; the reply comes to RewardCallBack.
        TakeGrowthReward msg = new TakeGrowthReward();

        msg.TakedLevel = ID;

        MemoryStream stream = new MemoryStream();

        TakeGrowthReward.Serialize(stream, msg);

        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.TakeGrowthReward, stream);
    }

    /// <summary>
    /// 检查小红点状态
    /// </summary>
    void CheckReminder()
    {
        // It always clears the tab's red dot and needs Init to have set m_Tab_obj first.
        bool isCanGet = false;
        m_Tab_obj.SetReminder(isCanGet);
    }

    public override void InitRely()
    {
        base.InitRely();

        m_Item = GUtil.FindGameObjectInChildren("ConditionActivityItem", m_Trans);
        //desc
        m_Des = GUtil.FindGameObjectInChildren("Des", m_Trans).GetComponent<UILabel>();

        m_BtnLabel = GUtil.FindGameObjectInChildren("BuyLbl", m_Trans).GetComponent<UILabel>();
        m_BtnSprite = GUtil.FindGameObjectInChildren("BuySpr", m_Trans).GetComponent<UISprite>();

        //表格
        m_Table = GUtil.FindGameObjectInChildren("ConditionTabel", m_Trans).GetComponent<UIGrid>();

        //btn
        m_Btn = GUtil.FindGameObjectInChildren("BuyBtn", m_Trans);

        //title
        m_Title = GUtil.FindGameObjectInChildren("TitleLbl", m_Trans).GetComponent<UILabel>();

        //背景图
        m_BG = GUtil.FindGameObjectInChildren("bg", m_Trans).GetComponent<UITexture>();
        //奖励滚动
        m_RewardScroll = GUtil.FindGameObjectInChildren("ScrollView", m_Trans).GetComponent<UIScrollView>();

        //加载充值界面
        m_RechargingPrompt_go = GUtil.FindGameObjectInChildren("BuyingPrompt", m_Trans);
        // The prompt component is added once here and fetched again in SureBuy.
        PurchasingPrompt pprompt = m_RechargingPrompt_go.AddComponent<PurchasingPrompt>();
        m_RechargingPrompt_go.SetActive(false);

        // Unlike the social panel, this switch has a default, so any other language gets the
        // res_ch texture.
        switch (CommonUseConfig.m_Language)
        {
            case ELanguage.enZh_TW:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_ct/OperatingActivity/licai") as Texture; 
                break;
            case ELanguage.enJa_JP:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_jp/OperatingActivity/licai") as Texture;
                break;
            case ELanguage.enEn:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_en/OperatingActivity/licai") as Texture;
                break;
            default:
                m_BG.mainTexture = ResourcesWrapper.Load("texture/res_ch/OperatingActivity/licai") as Texture;
                break;
        }

        //title
        m_Title.text = MultiLanguageUtil.ConvertLanguage("竹林院理财基金");

        TDStruct.Des_Help vipDesstruct = TDRoot.getTable("Des_Help").GetStruct<TDStruct.Des_Help>(1025);
        m_Des.text = vipDesstruct.Priority_2;

        //delegate
        m_UIBtn = m_Btn.GetComponent<UIButton>();
        EventDelegate ed = new EventDelegate(OnBuyClickHandler);
        m_UIBtn.onClick.Add(ed);

        // Same rule as UpdateBuyBtnState; the click handler checks this flag too.
        isCanBuy = SingletonMgr.GetDataPool().PlayerInfo.m_GrowthThingId == 0 ? true : false;
        m_UIBtn.isEnabled = isCanBuy;

        // The scroll clip area shrinks as the description grows: with a description height of 60,
        // the height becomes 282 - 60 = 222 and the centre y becomes -117 - 30 = -147.
        float tempH = 282 - m_Des.height;
        float offsetY = -117 - m_Des.height * 0.5f;
        m_RewardScroll.gameObject.GetComponent<UIPanel>().baseClipRegion = new Vector4(158, offsetY, 568, tempH);

        //init condition data
        UpdateConditionData();
    }

    public void Init(TabItem tabitem)
    {
        m_Tab_obj = tabitem;
    }

    /// <summary>
    /// Stops early if the fund is already bought or the recharge data is missing.
    /// </summary>
    void OnBuyClickHandler()
    {
        if (!isCanBuy)
            return;//不能买

        if (m_TDData == null)
        {
            Debug.LogError("m_RechargetID = 140001 : m_TDData == null");
            return;
        }

        SingletonMgr.GetSoundMgr().PlayUISound("kachouchu", false);

        string price = string.Empty;
        // The price is worked out the same way as in UpdateBuyBtnState, for the confirmation text.
        switch (CommonUseConfig.m_Language)
        {
            case ELanguage.enZh_TW:
                if (CommonUseConfig.m_sdkType == ESdkType.en6WaveIosHk)
                {
                    price = IOSIAPManager.GetCurrencyFormat(m_TDData.platProductId);

                }
                else if (CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroidHk)
                {
                    if (CommonUseConfig.IsMyCard)
                        price = m_TDData.priceDes;
                    else
                        price = FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().GetCurrencyFormat(m_TDData.platProductId);
                }
                break;
            case ELanguage.enJa_JP:
                price = "¥" + m_TDData.price;
                break;
            default:
                price = m_TDData.priceDes;
                break;
        }

        // When the SDK asks for a confirm step, SureBuy runs only from the popup; otherwise it
        // runs at once with a null argument.
        if (FrameUtil.GetSDKSpecialBase().IsShowBuyTips())
        {
            string str = string.Format(MultiLanguageUtil.ConvertLanguage("是否花费{0}购买{1}?"), price, m_TDData.gameItemName);
            SingletonMgr.GetPop().PopWindowUnderUIRoot(str, SureBuy);
        }
        else
        {
            SureBuy(null);
        }
    }

    void SureBuy(object value)
    {
        if (m_TDData == null)
            return;//不能买


        // The cooldown starts at 30, so the first purchase goes through and resets it to 0. For
        // example, a second press 10 seconds later shows the wait prompt instead.
        if (m_maxcd >= 30)
        {
            m_maxcd = 0;
        }
        else
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("请稍后再点击购买") });
            return;
        }


        // The prompt stays up until an SDK callback or a recharge push hides it, or until Update
        // hides it after 30 seconds.
        PurchasingPrompt pprompt = m_RechargingPrompt_go.GetComponent<PurchasingPrompt>();
        pprompt.Init(MultiLanguageUtil.ConvertLanguage("购买中"));

        m_RechargingPrompt_go.SetActive(true);
        SingletonMgr.GetSoundMgr().PlayUISound("popup_03", false);
        // Only asks the SDK for an order; the result arrives through the purchase callbacks
        // registered in Start.
        FrameUtil.GetSDKSpecialBase().GetSDKManager().GetOrderId(m_TDData);
    }

    /// <summary>
    /// m_maxcd grows every frame without a cap, so any value of 30 or more means the cooldown is
    /// over.
    /// </summary>
    void Update()
    {
        m_maxcd += Time.deltaTime;

        if (m_maxcd >= 30 && m_RechargingPrompt_go.activeSelf)
        {
            m_RechargingPrompt_go.SetActive(false);
        }
    }





    //调用IOS购买界面
    public void ShowIosRechargeUI(int id, object value)
    {
        // The prompt is shown here only for the three iOS SDK types; for other SDK types this
        // event changes nothing.
        if (CommonUseConfig.m_sdkType == ESdkType.enIOS || CommonUseConfig.m_sdkType == ESdkType.en6WaveIos || CommonUseConfig.m_sdkType == ESdkType.en6WaveIosHk)
        {
            m_RechargingPrompt_go.SetActive(true);
        }
    }

    /// <summary>
    /// 元宝购买成功
    /// </summary>
    public void OnRecharge_OtakuCallBack(int id, object value)
    {
        // A success toast shows only when ErrorCode is 0; the prompt is hidden elsewhere.
        RechargeOtakuS2C msg = value as RechargeOtakuS2C;

        if (msg.ErrorCode == 0)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("购买成功") });
        }
    }

    void PurchaseFailedCallback(int id, object value)
    {
        m_RechargingPrompt_go.SetActive(false);

        // The SDK's message is added to the text when it is a string; otherwise only the fixed
        // text shows.
        SingletonMgr.GetPop().PopWindowUnderUIRoot(MultiLanguageUtil.ConvertLanguage("订单失败!") + (value as string));
    }

    void PurchaseCancelCallback(int id, object value)
    {
        m_RechargingPrompt_go.SetActive(false);
        SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("订单已取消") });
    }

    /// <summary>
    /// Only hides the prompt; the redraw happens when the recharge push arrives in
    /// RewardPushCallBack.
    /// </summary>
    void PurchaseSuccessCallback(int id, object value)
    {
        m_RechargingPrompt_go.SetActive(false);
    }
}
