using System;
using System.Collections.Generic;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Tuner.Event;
using Tuner.Data;
using Msg;
using Tuner;
using Tuner.Resource;

/// <summary>
/// Each widget is located by its exact child name in the prefab, so renaming a child there means
/// changing the matching string here. Several buttons read an existing UIEventTrigger with
/// GetComponent while others add one, so the prefab must already carry the trigger wherever
/// GetComponent is used.
/// </summary>
public class BuildMainUI : MonoBehaviour
{
    /// <summary>
    /// True while the right-top panel (mTop) is expanded. OnRightTopToggleClick flips it, and
    /// CheckRightTopRemind keeps the collapsed-panel reminder hidden while it is true.
    /// </summary>
    bool IsToggle = true;
    /// <summary>
    /// Milliseconds per day: 24 × 3,600,000 = 86,400,000. The hero-recall checks multiply a table
    /// day count by this value, so 7 days gives 604,800,000 ms.
    /// </summary>
    private const long m_dayMS = 24 * 3600000L;//一天的毫秒值

    private UIButton m_leaderList;
    private UISprite spr_Leader;
    private UISprite spr_LeaderDi;
    private UIButton m_PveButton;
    private GameObject m_PveIcon;

    private UIButton m_LiZhiZhuan;
    private UISprite spr_LiZhiZhuan;
    private UISprite spr_LiZhiZhuanDi;
    private GameObject liZhiZhuanRemind;
    private UILabel lbl_LiZhiZhuan;
    private GameObject liZhiZhuan_ZhaoMu;

    private UIButton m_campaignButton;
    private GameObject CampaignNotice;
    private GameObject m_campaigeRemind;
    private UILabel m_campaignRemindLabel;
    private GameObject m_SetFormationButton;

    private GameObject m_ShopButton;
    private GameObject m_ShopRemind;
    private UISprite spr_Shop;
    private UISprite spr_ShopDi;
    private GameObject m_TreasureRemind;

    //右下角按钮
    private GameObject m_ActivityButton;
    private UISprite spr_Activity;
    /// <summary>
    /// Kept as a UISprite, but Update toggles its gameObject to show the activity reminder.
    /// </summary>
    private UISprite m_ActivityRemind;
    private GameObject m_Bottom_go;

    /// <summary>
    /// Reward red dot and its counter label; Update fills the count from
    /// GetRewardBackgroundDetection().GetCanGetNum().
    /// </summary>
    private GameObject m_RewardRemind_go = null;
    private UILabel m_RewardRemindNum_lbl = null;
    private UIButton m_accountService;
    private UIButton m_RewardButton = null;
    private GameObject m_mailRemind;
    private GameObject m_MailButton;
    private GameObject m_RightTop_go;
    private GameObject m_RechargeButton;
    private GameObject m_NewActivityButton;
    private GameObject m_GetRewardActivityRemind;
    private GameObject m_RetinueButton;
    private UISprite spr_Retinue;
    private UISprite spr_RetinueDi;
    private GameObject m_FamilyWarButton;
    private GameObject m_ChristmasButton;
    private GameObject m_ChristmasRemind;
    private UISprite spr_Christmas;
    private GameObject m_InfiniteCityButton;
    private UISprite spr_InfiniteCity;
    private GameObject m_ChineseNewYearButton;
    private GameObject m_CardpackA;
    private GameObject m_CardpackB;
    private GameObject m_CardpackC;
    private GameObject m_CardpackD;
    /// <summary>
    /// Grid holding the right-top buttons. The time-window checks call Reposition whenever a button
    /// there changes visibility, so the remaining buttons close the gap.
    /// </summary>
    private UIGrid m_RightTopGrid;
    private GameObject mTop;
    private GameObject btn_OtherButton;
    private UISprite m_OtherButtonBG;
    private GameObject m_SettingsBtn;
    private GameObject m_FriendsBtn;
    private GameObject m_EquipmentBtn;
    private UISprite spr_EquipmentDi;
    private UISprite spr_Equipment;
    private GameObject m_TrainingBtn;
    private UISprite spr_TrainingGround;
    private UISprite spr_TrainingGroundDi;
    private GameObject m_ArenaBtn;
    private UISprite spr_Arena;
    private GameObject m_ArenaRemind;
    private GameObject m_RankBtn;
    private UISprite spr_RankingListDi;
    private UISprite spr_RankingList;
    private GameObject m_RankingReminder;
    private GameObject m_LeagueBtn;
    private GameObject m_LeagueReminder;
    private GameObject m_LeaguePVEReminder;
    private UILabel m_LeaguePVETime_lbl;
    private GameObject m_Right_go;
    //左上角
    private GameObject m_LeftTop_go;
    private UIButton m_netPvpButton;
    private UIButton m_globalWarButton;

    //资源
    private UISprite m_TopBg_spr;
    private GameObject m_TopPos;

    private UISprite m_Mask_spr;
    private bool m_IsOpen = false;
    private GameObject m_Rightbottom;
    private GameObject m_background_go;

    private GameObject m_ArmsDrillButton;

    /// <summary>
    /// Realtime of the last once-per-second pass in Update. Awake seeds it with the current
    /// realtime, so the first pass comes about one second after Awake.
    /// </summary>
    private float m_CurTime = 0f;
    /// <summary>
    /// Realtime of the last five-second pass. It starts at 0, so the first pass runs on the first
    /// Update after realtime exceeds five seconds.
    /// </summary>
    private float m_RefreshTime = 0f;
    /// <summary>
    /// Set by SetRefreshWeakGuide; Update then counts frames in m_delayWeakGuideFrameCount and
    /// refreshes the weak guide when the count reaches 2.
    /// </summary>
    private bool m_delayWeakGuideRefresh = false;
    private int m_delayWeakGuideFrameCount = 0;

    /// <summary>
    /// Set by SetRefreshTriggerForceGuide; Update counts frames in
    /// m_delayTraggerForceGuideFrameCount and runs the trigger-guide check and the
    /// operating-activity init when the count reaches 2.
    /// </summary>
    private bool m_delayTriggerFroceGuide = false;
    private int m_delayTraggerForceGuideFrameCount = 0;

    /// <summary>
    /// Guards ShowBackground so a second call does not offset the HUD again; HidenBackground clears
    /// it.
    /// </summary>
    private bool IsBackgroundShow = false;

    private long TaskTime;

    private GameObject m_logButton = null;

    private GameObject mBagBtn;
    private UISprite spr_BagDi;
    private UISprite spr_Bag;
    private GameObject mFaceBook;
    private GameObject mAdsBtn;
    private GameObject mLobi;
    private GameObject mFriendRemind;
    private GameObject mFirstRecage;
    private GameObject EffectTrans;
    private GameObject mFristEffectTrans;
    private GameObject mNewServerActivities;
    private GameObject mNewServerRemind;
    private List<GameObject> m_Toggleobj = new List<GameObject>();
    private GameObject m_RightTopToggle;
    private GameObject mRightTopRemind;

    private bool IsCreat = false;
    /// <summary>
    /// Makes sure the first-recharge effect asset is requested at most once by
    /// SetFirstRechageEffect for this instance.
    /// </summary>
    private bool IsCreatFirstRechageEffect = false;
    private GameObject mSevenGods;
    private UILabel lbl_SevenGods;
    private GameObject SevenGodsRemind;
    private GameObject bagRemind;
    private GameObject m_MoveTeamBarGrid;
    private GameObject mGlobalWarRemind;

    private GameObject mGhostMonster;
    private UISprite mGhostMosnterDi;
    private UISprite mGhostMosnter_Spr;
    private GameObject mGhostMonsterRemind;
    private UILabel mGhostMonsterRenimdlbl;

    private GameObject mHuanShop;
    private UILabel mHuanTime;
    private GameObject mOneYearActivity;
    private GameObject mOneYearRemind;
    private GameObject m_timeGO;
    private UILabel m_utcLabel;
    private UILabel m_timeLabel;

    private GameObject m_NewBingo = null;
    private GameObject m_NewBingoRemind = null;

    private GameObject mGlobalArena;
    private GameObject mGlobalArenaRemind;
    private UILabel mGlobalArenaRank;
    private UISprite mGlobalArenaRankSpr;

    //新召回
    private GameObject m_heroRecall;
    private GameObject m_heroRecallRemind;

    private GameObject m_FourSacrifices;
    private GameObject m_FourSacrificesRemind;
    private UILabel m_FourSacrificesLabel;

    /// <summary>
    /// Grid for the left-top buttons. CheckHuanShop and CheckFourSacrifies set repositionNow on it
    /// so the layout updates when their buttons change.
    /// </summary>
    private UIGrid m_leftTopGrid;
    /// <summary>
    /// State of the previous InitFormationMoving pass. Team bars are created or destroyed only when
    /// idle or atkMe differs from these values, so a steady state does not rebuild the bars each
    /// second.
    /// </summary>
    bool tempIdle = false;
    bool tempAtkMe = false;


    /// <summary>
    /// Unity entry point. The order matters: InitRely fills the widget fields before anything below
    /// uses them, and the closing checks set initial button states before the first per-second pass
    /// of Update.
    /// </summary>
    public void Awake()
    {
        // Lets other code reach this HUD through SingletonMgr; OnDestroy sets it back to null.
        SingletonMgr.SetBuildMainUI(this);
        InitRely();
        m_CurTime = Time.realtimeSinceStartup;

        // The mask panel is switched on, but its sprite stays hidden until MaskTurnToBlack
        // activates it for a fade.
        GameObject go = GUtil.FindGameObjectInChildren("MaskPanel", this.transform);
        go.SetActive(true);
        m_Mask_spr = GUtil.FindGameObjectInChildren("MaskSprite", this.transform).GetComponent<UISprite>();
        m_Mask_spr.gameObject.SetActive(false);
        // Each listener added here, and the one added at the end of Awake, is removed again in
        // OnDestroy.
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventIDEnum.OpenNewFunctionInTime, OnIsOpenNewFuncCallback);
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventIDEnum.OpenSevenGodsInfo, OnSevenGodsCallback);
        SingletonMgr.GetEventMgr().addEventCallBack((int)ProtoID.S2C_GET_COUNTRY_WAR_PLAYER_INFO, OnGetCountryWarPlayerInfoCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack((int)ProtoID.S2C_GLOBAL_ARENA_INFO, OnmGlobalArenainfoCallBack);

        // The global-war data manager is created and initialised only when DataPool has none yet.
        // The player-info request is sent with an empty body, and its reply arrives in
        // OnGetCountryWarPlayerInfoCallBack, which fills the manager.
        if (SingletonMgr.GetDataPool().m_globalWarDataMgr == null)
        {
            SingletonMgr.GetDataPool().m_globalWarDataMgr = new GlobalWarDataMgr();
            SingletonMgr.GetDataPool().m_globalWarDataMgr.Init();

            System.IO.MemoryStream ms2 = new System.IO.MemoryStream();
            SingletonMgr.GetClient().SendMessage((int)ProtoID.C2S_GET_COUNTRY_WAR_PLAYER_INFO, ms2);
        }

        TDStruct.default_value mTaskTime = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11129);
        TaskTime = mTaskTime.value * 60 * 60 * 1000;


        #region//进入新手引导相关方法
        // Sorts cleared PVE ids into two groups: ids 1 to 99 count as main chapters and 301 to 399
        // as activity chapters (both bounds exclusive). Any other id is ignored.
        List<PVE> mPveList = SingletonMgr.GetDataPool().m_pveDataMgr.PveList;
        List<int> listCurChater = new List<int>(); //目前主城章节列表
        List<int> listCurActivity = new List<int>(); //目前活动章节列表
        int MinChater = 0;
        int MinActivity = 0;
        string strStepChater = string.Empty;

        for (int i = 0; i < mPveList.Count; i++)
        {
            if (mPveList[i].Id < 100 && mPveList[i].Id > 0)
            {
                listCurChater.Add(mPveList[i].Id);
            }
            if (mPveList[i].Id < 400 && mPveList[i].Id > 300)
            {
                listCurActivity.Add(mPveList[i].Id);
            }
        }

        // Both loops keep the largest id seen, so MinChater and MinActivity end up as the highest
        // cleared ids. They stay 0 when a group is empty. For example, ids {3, 7, 305} give 7 and
        // 305.
        for (int j = 0; j < listCurChater.Count; j++)
        {
            if (listCurChater[j] > MinChater)
            {
                MinChater = listCurChater[j];
            }
        }
        for (int k = 0; k < listCurActivity.Count; k++)
        {
            if (listCurActivity[k] > MinActivity)
            {
                MinActivity = listCurActivity[k];
            }
        }
        //battleChapter
        TDStruct.battleChapter m_battleStata1 = TDRoot.getTable("battleChapter").GetStruct<TDStruct.battleChapter>(MinChater);
        TDStruct.battleChapter m_battleStata2 = TDRoot.getTable("battleChapter").GetStruct<TDStruct.battleChapter>(MinActivity);
        string MinChaterUrl = string.Empty;
        string MinChaterUrl2 = string.Empty;
        MinChaterUrl = "0" + MinChater;
        MinChaterUrl2 = "0" + m_battleStata1.ChapterId;

        string MinActivityUrl = string.Empty;
        string MinActivityUrl2 = string.Empty;
        MinActivityUrl = "0" + MinActivity;
        MinActivityUrl2 = "0" + m_battleStata2.ChapterId;

        // Each part gets a "0" prefix, with "a" and "b" closing the main and activity halves. For
        // example, ChapterId 2, MinChater 7, ChapterId 31 and MinActivity 305 give
        // "0207a0310305b".
        strStepChater = MinChaterUrl2 + MinChaterUrl + "a" + MinActivityUrl2 + MinActivityUrl + "b";

        // Builds the level-report URL from player level, the level of building 1, VIP level,
        // leader count and the chapter string, then posts it with a null second argument.
        string url = RestApi.GetLevelUrl(DataPool.GetInstance().PlayerInfo.Level, SingletonMgr.GetDataPool().m_buildDataMgr.GetBuildingLevel(1), SingletonMgr.GetDataPool().PlayerInfo.CurVIPLv, SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders.Count, strStepChater);

        FrameUtil.GetHttpsPost().SendHttp(url, null);

        // Records entry into the main city. The extra leader step is recorded only when
        // GetStepType(1170) returns true.
        RestApi.SendRecordStep(RestStep.IntoMainCity);
        if (RestApi.GetStepType(1170))
        {
            RestApi.SendRecordStep(RestStep.BackMainCityClickLeader);
        }
        #endregion
        // Runs these checks once now so the infinite-city button, the LiZhiZhuan button and the
        // team bars start in the right state instead of waiting for Update's first one-second
        // pass.
        CheckNoLimitCity();
        CheckLiZhiZhuanState();
        InitFormationMoving();
        SingletonMgr.GetEventMgr().addEventCallBack((int)EventIDEnum.OnSpecialActivityTypeChange, OnSpecialActivityTypeChange);
    }

    /// <summary>
    /// Handles the OpenSevenGodsInfo event by opening the SevenFuShen panel under this HUD. It
    /// passes mSevenGodsId, which CheckSevenGodsActivity refreshes in DataPool on every per-second
    /// pass.
    /// </summary>
    private void OnSevenGodsCallback(int id, object value)
    {
        GameObject obj = UITools.InstantiateGameObject("ui/SevenFushenActivity/SevenFuShenActivity", this.transform, true, true);
        SevenFuShenActivityMgr triMgr = obj.AddComponent<SevenFuShenActivityMgr>();
        triMgr.Init(SingletonMgr.GetDataPool().mSevenGodsId);
    }


    /// <summary>
    /// Callback type for MaskTurnToBlack; it runs once the fade to black has finished.
    /// </summary>
    public delegate void ShowUIMoveEffectCallvback();

    /// <summary>
    /// Reply to the country-war player-info request sent from Awake. The payload arrives as raw
    /// bytes and is deserialized here. Only ErrCode 0 stores the data; any other code is logged and
    /// the manager keeps its initial state, so IsInitEnd checks in InitFormationMoving and
    /// OnCheckRankRemind keep returning early.
    /// </summary>
    private void OnGetCountryWarPlayerInfoCallBack(int id, object value)
    {
        byte[] data = value as byte[];

        Msg.GetCountryWarPlayerInfoS2C mMsg = Msg.GetCountryWarPlayerInfoS2C.Deserialize(data);
        if (mMsg.ErrCode == 0)
        {
            SingletonMgr.GetDataPool().m_globalWarDataMgr.SetInitData(mMsg);
        }
        else
        {
            Debug.LogError("OnGetCountryWarPlayerInfoCallBack " + mMsg.ErrCode);
        }
    }

    /// <summary>
    /// Clears the singleton registration and uses the delayed removal for the five listeners added
    /// in Awake, so the event manager no longer calls back into a destroyed HUD.
    /// </summary>
    public void OnDestroy()
    {
        SingletonMgr.SetBuildMainUI(null);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventIDEnum.OpenNewFunctionInTime, OnIsOpenNewFuncCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventIDEnum.OnSpecialActivityTypeChange, OnSpecialActivityTypeChange);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)ProtoID.S2C_GLOBAL_ARENA_INFO, OnmGlobalArenainfoCallBack);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventIDEnum.OpenSevenGodsInfo, OnSevenGodsCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)ProtoID.S2C_GET_COUNTRY_WAR_PLAYER_INFO, OnGetCountryWarPlayerInfoCallBack);
    }


    //相关控件赋值
    private void InitRely()
    {
        this.transform.localPosition = Vector3.zero;
        IAPEventListener.CheckLastPurchase();
        //获取继续购买的商品
        InitRightTopArea();
        InitRightBottomArea();
        InitBottomArea();
        m_background_go = GUtil.FindGameObjectInChildren("backgound_pic", this.transform);
        InitHeadBar();
        InitLeftArea();
        // Called directly with dummy arguments to apply lock icons at start; the same method later
        // runs from the OpenNewFunctionInTime event.
        OnIsOpenNewFuncCallback(0, null);
        InitFuncState();
        InitReminder();
    }

    /// <summary>
    /// 初始化控件状态
    /// </summary>
    private void InitFuncState()
    {
        //联盟
        if (GameConfig.GetLeagueFuncState() == 1)
        {
            m_LeagueBtn.SetActive(false);
        }
        else if (GameConfig.GetLeagueFuncState() == 2)
        {
            m_LeagueBtn.SetActive(true);
            GameObject obj = GUtil.FindGameObjectInChildren("preparationLabel", m_LeagueBtn.transform);
            obj.SetActive(true);
        }
        else if (GameConfig.GetLeagueFuncState() == 3)
        {
            m_LeagueBtn.SetActive(true);
            GameObject obj = GUtil.FindGameObjectInChildren("preparationLabel", m_LeagueBtn.transform);
            obj.SetActive(false);
            // In state 3 the league sprite is reset to white and the label gets its enabled
            // colour, reversing the greyed look of the preparation state.
            UISprite sprite = GUtil.FindGameObjectInChildren("leagueSprite", m_LeagueBtn.transform).GetComponent<UISprite>();
            sprite.color = new Color(1, 1, 1, 1);
            UILabel label = GUtil.FindGameObjectInChildren("leagueLabel", m_LeagueBtn.transform).GetComponent<UILabel>();
            label.color = new Color(1f, 1f, 225 / 255f, 1f);
        }

        //国战
        if (GameConfig.GetGlobalWarFuncState() == 1)
        {
            m_campaignButton.gameObject.SetActive(false);
        }
        else if (GameConfig.GetGlobalWarFuncState() == 2)
        {
            m_campaignButton.gameObject.SetActive(true);
            GameObject obj = GUtil.FindGameObjectInChildren("preparationLabel", m_campaignButton.transform);
            obj.SetActive(true);
        }
        else if (GameConfig.GetGlobalWarFuncState() == 3)
        {
            m_campaignButton.gameObject.SetActive(true);
            GameObject obj = GUtil.FindGameObjectInChildren("preparationLabel", m_campaignButton.transform);
            // The preparation label stays on outside the war window: before m_CountryWarOpenTime,
            // or during the last 7,200,000 ms (two hours) before m_CountryWarEndTime.
            // OnCheckRemind, OnGlobalWarClick and InitFormationMoving use the same window.
            if (SingletonMgr.GetHeartBeatMgr().GetServerTime() < SingletonMgr.GetDataPool().m_CountryWarOpenTime
                || SingletonMgr.GetHeartBeatMgr().GetServerTime() > SingletonMgr.GetDataPool().m_CountryWarEndTime - 7200000L)
            {
                obj.SetActive(true);
            }
            else
            {
                obj.SetActive(false);
            }

            // The sprite turns white only when function 3 is open; otherwise it keeps the grey
            // that OnIsOpenNewFuncCallback applied earlier in InitRely. The label colour is set in
            // either case.
            if (GUtil.IsOpenFunc(3))
            {
                UISprite sprite = GUtil.FindGameObjectInChildren("campaignSprite", m_campaignButton.transform).GetComponent<UISprite>();
                sprite.color = new Color(1, 1, 1, 1);
            }
            UILabel label = GUtil.FindGameObjectInChildren("campaignLabel", m_campaignButton.transform).GetComponent<UILabel>();
            label.color = new Color(1f, 1f, 225 / 255f, 1f);

        }

        //家族战
        if (GameConfig.GetFamilyWarFuncState() == 1)
        {
            m_FamilyWarButton.gameObject.SetActive(false);
        }
        else if (GameConfig.GetFamilyWarFuncState() == 2)
        {
            m_FamilyWarButton.gameObject.SetActive(true);
            GameObject obj = GUtil.FindGameObjectInChildren("preparationLabel", m_FamilyWarButton.transform);
            obj.SetActive(true);
        }
        else if (GameConfig.GetFamilyWarFuncState() == 3)
        {
            m_FamilyWarButton.gameObject.SetActive(true);
            GameObject obj = GUtil.FindGameObjectInChildren("preparationLabel", m_FamilyWarButton.transform);
            obj.SetActive(false);
            // Same rule as the campaign button, gated on function 22.
            if (GUtil.IsOpenFunc(22))
            {
                UISprite sprite = GUtil.FindGameObjectInChildren("familyWarSprite", m_FamilyWarButton.transform).GetComponent<UISprite>();
                sprite.color = new Color(1, 1, 1, 1);
            }
            UILabel label = GUtil.FindGameObjectInChildren("familyWarLabel", m_FamilyWarButton.transform).GetComponent<UILabel>();
            label.color = new Color(1f, 1f, 225 / 255f, 1f);
        }
    }

    #region UI初始化函数
    /// <summary>
    /// 初始化右上角
    /// </summary>
    private void InitRightTopArea()
    {
        m_RewardRemind_go = GUtil.FindGameObjectInChildren("RewardRemind", this.transform);
        m_RewardRemindNum_lbl = GUtil.FindGameObjectInChildren("RewardRemindNum", this.transform).GetComponent<UILabel>();
        m_RewardButton = GUtil.FindGameObjectInChildren("Reward", gameObject.transform).GetComponent<UIButton>();

        EventDelegate ed = new EventDelegate(new EventDelegate.Callback(OnRewardClick));
        m_RewardButton.onClick.Add(ed);

        // Registered so the new-member guide can point at the reward button; OnRewardClick marks
        // that guide step as saved.
        SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EReward, m_RewardButton.gameObject);

        //充值
        m_RechargeButton = GUtil.FindGameObjectInChildren("RechargeButton", gameObject.transform);
        EventDelegate ed2 = new EventDelegate(new EventDelegate.Callback(OnRechargeClick));
        UIEventTrigger rechargeButtonTrigger = m_RechargeButton.GetComponent<UIEventTrigger>();
        rechargeButtonTrigger.onClick.Add(ed2);
        // A recharge state of 0 hides the button; SetFirstRechageEffect applies the same rule to
        // the first-recharge button on every pass.
        if (GameConfig.rechargeState == 0)
        {
            m_RechargeButton.SetActive(false);
        }

        m_RetinueButton = GUtil.FindGameObjectInChildren("RetinueButton", gameObject.transform);
        spr_Retinue = GUtil.FindGameObjectInChildren("spr_Retinue", m_RetinueButton.transform).GetComponent<UISprite>();
        spr_RetinueDi = GUtil.FindGameObjectInChildren("spr_RetinueDi", m_RetinueButton.transform).GetComponent<UISprite>();
        EventDelegate ed3 = new EventDelegate(new EventDelegate.Callback(OnRetinueClick));
        UIEventTrigger m_RetinueTrigger = m_RetinueButton.GetComponent<UIEventTrigger>();

        m_RetinueTrigger.onClick.Add(ed3);
        // Registered for the weak guide; OnRetinueClick triggers the same event id when the button
        // is used.
        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)WeakGuideEnum.RetinueButton, m_RetinueButton.gameObject);

        m_FamilyWarButton = GUtil.FindGameObjectInChildren("FamilyWarButton", gameObject.transform);
        EventDelegate ed4 = new EventDelegate(new EventDelegate.Callback(OnFamilyWarClick));
        UIEventTrigger m_FamilyWarTrigger = m_FamilyWarButton.GetComponent<UIEventTrigger>();

        m_FamilyWarTrigger.onClick.Add(ed4);

        m_ChristmasButton = GUtil.FindGameObjectInChildren("ChristmasButton", gameObject.transform);
        spr_Christmas = GUtil.FindGameObjectInChildren("spr_Christmas", m_ChristmasButton.transform).GetComponent<UISprite>();
        EventDelegate ed5 = new EventDelegate(new EventDelegate.Callback(OnChristmasClick));
        UIEventTrigger m_ChristmasTrigger = m_ChristmasButton.GetComponent<UIEventTrigger>();
        m_ChristmasTrigger.onClick.Add(ed5);
        m_ChristmasRemind = GUtil.FindGameObjectInChildren("Remind", m_ChristmasButton.transform);

        //新活动
        m_NewActivityButton = GUtil.FindGameObjectInChildren("NewActivityButton", gameObject.transform);
        m_GetRewardActivityRemind = GUtil.FindGameObjectInChildren("Remind", m_NewActivityButton.transform);
        EventDelegate _newActivity = new EventDelegate(NewActivityButton);
        UIEventTrigger newTrigger = m_NewActivityButton.GetComponent<UIEventTrigger>();
        newTrigger.onClick.Add(_newActivity);

        UISprite activitySprite = null;
        activitySprite = GUtil.FindGameObjectInChildren("Sprite", m_NewActivityButton.transform).GetComponent<UISprite>();
        // The icon name comes from activity data and is read again in OnSpecialActivityTypeChange
        // when the special activity type changes.
        activitySprite.spriteName = SingletonMgr.GetDataPool().m_activityDataMgr.GetActivitySpriteName(ActivitySpriteEnum.Build_Activity);

        //客服
        m_accountService = GUtil.FindGameObjectInChildren("Service", gameObject.transform).GetComponent<UIButton>();
        m_accountService.gameObject.AddComponent<ServiceManager>();
        EventDelegate ed_otakuChat = new EventDelegate(new EventDelegate.Callback(OnOtakuChatButtonClick));
        m_accountService.onClick.Add(ed_otakuChat);
        m_accountService.gameObject.SetActive(false); //暂时关闭，以后用也不一定到master中

        //新按钮
        m_RightTop_go = GUtil.FindGameObjectInChildren("RightTop", this.gameObject.transform);
        m_InfiniteCityButton = GUtil.FindGameObjectInChildren("InfiniteCity", gameObject.transform);

        spr_InfiniteCity = GUtil.FindGameObjectInChildren("spr_InfiniteCity", m_InfiniteCityButton.transform).GetComponent<UISprite>();
        EventDelegate ed6 = new EventDelegate(new EventDelegate.Callback(OnClickInfiniteCity));
        // This trigger is added rather than read from the prefab, unlike most other right-top
        // buttons.
        UIEventTrigger m_InfiniteCityTrigger = m_InfiniteCityButton.AddComponent<UIEventTrigger>();
        m_InfiniteCityTrigger.onClick.Add(ed6);

        m_ChineseNewYearButton = GUtil.FindGameObjectInChildren("ChineseNewYearButton", gameObject.transform);
        EventDelegate ed7 = new EventDelegate(new EventDelegate.Callback(OnChineseNewYearClick));
        UIEventTrigger m_ChineseNewYearTrigger = m_ChineseNewYearButton.GetComponent<UIEventTrigger>();
        m_ChineseNewYearTrigger.onClick.Add(ed7);

        m_CardpackA = GUtil.FindGameObjectInChildren("CardpackA", gameObject.transform);
        EventDelegate ed8 = new EventDelegate(new EventDelegate.Callback(OnCardPackA));
        UIEventTrigger m_CardpackATrigger = m_CardpackA.GetComponent<UIEventTrigger>();
        m_CardpackATrigger.onClick.Add(ed8);

        m_CardpackB = GUtil.FindGameObjectInChildren("CardpackB", gameObject.transform);
        EventDelegate ed9 = new EventDelegate(new EventDelegate.Callback(OnCardPackB));
        UIEventTrigger m_CardpackBTrigger = m_CardpackB.GetComponent<UIEventTrigger>();
        m_CardpackBTrigger.onClick.Add(ed9);

        m_CardpackC = GUtil.FindGameObjectInChildren("CardpackC", gameObject.transform);
        EventDelegate ed10 = new EventDelegate(new EventDelegate.Callback(OnCardPackC));
        UIEventTrigger m_CardpackCTrigger = m_CardpackC.GetComponent<UIEventTrigger>();
        m_CardpackCTrigger.onClick.Add(ed10);

        m_CardpackD = GUtil.FindGameObjectInChildren("CardpackD", gameObject.transform);
        EventDelegate cardD = new EventDelegate(new EventDelegate.Callback(OnCardPackD));
        UIEventTrigger m_CardpackDTrigger = m_CardpackD.GetComponent<UIEventTrigger>();
        m_CardpackDTrigger.onClick.Add(cardD);

        // Card packs A, B and C each request the same effect asset. The pack object is passed as
        // the callback parameter, so LoadUIEffectCallBack1 parents each loaded instance under its
        // own pack. Pack D requests no effect.
        string UIEffect1 = LocationHelper.GetLoadFileURL(EffectConfig.m_rechargeBuff01);
        FrameUtil.GetResRoot().AddRequestCheckCallback(UIEffect1, "ab", LoadUIEffectCallBack1, this.gameObject, m_CardpackA);
        string UIEffect2 = LocationHelper.GetLoadFileURL(EffectConfig.m_rechargeBuff01);
        FrameUtil.GetResRoot().AddRequestCheckCallback(UIEffect2, "ab", LoadUIEffectCallBack1, this.gameObject, m_CardpackB);
        string UIEffect3 = LocationHelper.GetLoadFileURL(EffectConfig.m_rechargeBuff01);
        FrameUtil.GetResRoot().AddRequestCheckCallback(UIEffect3, "ab", LoadUIEffectCallBack1, this.gameObject, m_CardpackC);
        #region rightTopToggle
        // CheckChristmasOpen, CheckCardPackOpen, CheckChineseOpen and CheckNoLimitCity call
        // Reposition on this grid after changing button visibility.
        m_RightTopGrid = GUtil.FindGameObjectInChildren("RightTop", this.transform).GetComponent<UIGrid>();

        mTop = GUtil.FindGameObjectInChildren("Top", this.transform);

        mBagBtn = GUtil.FindGameObjectInChildren("Bag", this.transform);
        spr_Bag = GUtil.FindGameObjectInChildren("spr_Bag", mBagBtn.transform).GetComponent<UISprite>();
        spr_BagDi = GUtil.FindGameObjectInChildren("spr_BagDi", mBagBtn.transform).GetComponent<UISprite>();
        UIEventTrigger m_BagBagTrigger = mBagBtn.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ed9_1 = new EventDelegate(new EventDelegate.Callback(OnBagClick));
        m_BagBagTrigger.onClick.Add(ed9_1);


        mLobi = GUtil.FindGameObjectInChildren("Lobi", this.transform);
        UIEventTrigger m_LobiTrigger = mLobi.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ed9_2 = new EventDelegate(new EventDelegate.Callback(OnLoboClick));
        m_LobiTrigger.onClick.Add(ed9_2);
        // The Lobi and FaceBook buttons follow their config flags once here; later code does not
        // change them.
        if (!GameConfig.lobiFuncState)
            mLobi.gameObject.SetActive(false);
        else mLobi.gameObject.SetActive(true);

        mFaceBook = GUtil.FindGameObjectInChildren("FaceBook", this.transform);
        UIEventTrigger m_FaceBookTrigger = mFaceBook.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ed9_3 = new EventDelegate(new EventDelegate.Callback(OnFaceBookClick));
        m_FaceBookTrigger.onClick.Add(ed9_3);

        if (!GameConfig.facebookState)
            mFaceBook.gameObject.SetActive(false);
        else mFaceBook.gameObject.SetActive(true);

        mAdsBtn = GUtil.FindGameObjectInChildren("UnityADSBtn", this.transform);
        UIEventTrigger m_ADSTrigger = mAdsBtn.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ed9_4 = new EventDelegate(new EventDelegate.Callback(OnADSClick));
        m_ADSTrigger.onClick.Add(ed9_4);
        // The ads button is shown only for the enZh_TW language, and DataPool.serverinternational
        // == 1 then hides it whatever the language.
        if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
        {
            mAdsBtn.gameObject.SetActive(true);
        }
        else
        {
            mAdsBtn.gameObject.SetActive(false);
        }
        if (DataPool.serverinternational == 1)
            mAdsBtn.gameObject.SetActive(false);


        // The first-recharge button starts hidden; SetFirstRechageEffect decides on every
        // per-second pass whether to show it and load its effect.
        mFirstRecage = GUtil.FindGameObjectInChildren("FirstRechage", this.transform);
        mFirstRecage.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnVipClick));


        // Effect anchors under the new-activity and first-recharge buttons; mFristEffectTrans
        // receives the recharge effect and has its children destroyed when the button hides.
        EffectTrans = GUtil.FindGameObjectInChildren("effect", m_NewActivityButton.transform).gameObject;
        mFristEffectTrans = GUtil.FindGameObjectInChildren("effect", mFirstRecage.transform).gameObject;
        mFirstRecage.gameObject.SetActive(false);


        // The toggle's own trigger is added here. OnRightTopToggleClick swaps its icon and label
        // and shows or hides mTop.
        m_RightTopToggle = GUtil.FindGameObjectInChildren("RightTopToggle", this.transform).gameObject;
        m_RightTopToggle.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnRightTopToggleClick));
        mRightTopRemind = GUtil.FindGameObjectInChildren("Remind", m_RightTopToggle.transform).gameObject;
        //新服活动
        mNewServerActivities = GUtil.FindGameObjectInChildren("NewServerActivities", this.transform);
        mNewServerActivities.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnNewServerActClick));
        // Starts hidden; CheckNewServerRemind sets it from activity data on each per-second pass.
        mNewServerRemind = GUtil.FindGameObjectInChildren("NSARemind", mNewServerActivities.transform).gameObject;
        mNewServerRemind.SetActive(false);
        bagRemind = GUtil.FindGameObjectInChildren("BagRemind", mBagBtn.transform);

        // The new-server activities button is hidden when no such activities exist at start.
        if (!SingletonMgr.GetDataPool().m_activityDataMgr.HasNewServerActivities())
        {
            mNewServerActivities.SetActive(false);
        }

        //周年活动
        mOneYearActivity = GUtil.FindGameObjectInChildren("OneYearActivity", this.transform);
        mOneYearActivity.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnOneYearClick));
        mOneYearRemind = GUtil.FindGameObjectInChildren("OneYearRemind", mOneYearActivity.transform);

        //bingo
        m_NewBingo = GUtil.FindGameObjectInChildren("newbingo", this.transform);
        m_NewBingo.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnNewBingoClick));
        m_NewBingoRemind = GUtil.FindGameObjectInChildren("bingoRemind", m_NewBingo.transform);
        // Bingo is hidden if its function is locked, if BinGoNovice is 0, or if the player has
        // claimed at least as many novice indices as row 236 lists in value5. For example, 5
        // entries with 5 indices claimed hides it. CheckNewBingoRemind re-evaluates the same rule
        // on each per-second pass.
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Bingo))
        {
            m_NewBingo.SetActive(false);
        }
        if (GameConfig.BinGoNovice == 0)
        {
            m_NewBingo.SetActive(false);
        }
        else
        {
            TDStruct.default_value mBingoDefaultValue = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(236);
            if (SingletonMgr.GetDataPool().m_Bingo.BinGoNoviceIndexSet.Count >= mBingoDefaultValue.value5.Count)
            {
                m_NewBingo.SetActive(false);
            }
        }
        m_leftTopGrid = GUtil.FindGameObjectInChildren("LeftTopGrid", this.transform).GetComponent<UIGrid>();
        //全球竞技场
        mGlobalArena = GUtil.FindGameObjectInChildren("GlobalArena", this.transform);
        mGlobalArena.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnGlobalArenaClick));
        mGlobalArenaRemind = GUtil.FindGameObjectInChildren("remind", mGlobalArena.transform);
        mGlobalArenaRank = GUtil.FindGameObjectInChildren("RankNum", mGlobalArena.transform).GetComponent<UILabel>();
        mGlobalArenaRankSpr = GUtil.FindGameObjectInChildren("Sprite", mGlobalArenaRank.gameObject.transform).GetComponent<UISprite>();

        //英雄召回
        m_heroRecall = GUtil.FindGameObjectInChildren("HeroReCall", this.transform);
        m_heroRecall.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnHeroRecall));
        m_heroRecallRemind = GUtil.FindGameObjectInChildren("HeroReCallRemind", m_heroRecall.transform);

        //四祭
        m_FourSacrifices = GUtil.FindGameObjectInChildren("FourSacrifices", this.transform);
        m_FourSacrifices.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnFourSacrificesClick));
        m_FourSacrificesRemind = GUtil.FindGameObjectInChildren("Remind", m_FourSacrifices.transform);
        m_FourSacrificesLabel = GUtil.FindGameObjectInChildren("Label_en", m_FourSacrifices.transform).GetComponent<UILabel>();
        // Only an open FourSacrifices activity changes the label and icon. IntValue 1001 to 1004
        // pick the localisation key, and only 1002 uses a different sprite. Other values keep the
        // prefab defaults.
        ServerActivityTimeModule m_activity = SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.FourSacrifices);
        if (m_activity != null)
        {
            switch (m_activity.IntValue)
            {
                case 1001: m_FourSacrificesLabel.text = MultiLanguageUtil.ConvertLanguage("春祭");
                    GUtil.FindGameObjectInChildren("spr_Huan", m_FourSacrifices.transform).GetComponent<UISprite>().spriteName = "siji_chun";
                    break;
                case 1002: m_FourSacrificesLabel.text = MultiLanguageUtil.ConvertLanguage("夏祭");
                    GUtil.FindGameObjectInChildren("spr_Huan", m_FourSacrifices.transform).GetComponent<UISprite>().spriteName = "summer_icon";
                    break;
                case 1003: m_FourSacrificesLabel.text = MultiLanguageUtil.ConvertLanguage("秋祭");
                    GUtil.FindGameObjectInChildren("spr_Huan", m_FourSacrifices.transform).GetComponent<UISprite>().spriteName = "siji_chun";
                    break;
                case 1004: m_FourSacrificesLabel.text = MultiLanguageUtil.ConvertLanguage("冬祭");
                    GUtil.FindGameObjectInChildren("spr_Huan", m_FourSacrifices.transform).GetComponent<UISprite>().spriteName = "siji_chun";
                    break;
            }
        }

        // Row 257's value is a day count. Hero recall stays visible until StartTime + value ×
        // m_dayMS; for example, 7 days after StartTime T ends at T + 604,800,000 ms. A missing
        // activity hides the button.
        TDStruct.default_value mvalues = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(257);

        if (SingletonMgr.GetDataPool().m_heroRecallActivity == null)
        {
            m_heroRecall.SetActive(false);
        }
        else
        {
            Int64 endTime = SingletonMgr.GetDataPool().m_heroRecallActivity.StartTime + mvalues.value * m_dayMS;
            if (endTime < SingletonMgr.GetHeartBeatMgr().GetServerTime())
            {
                m_heroRecall.SetActive(false);
            }
            else
            {
                m_heroRecall.SetActive(true);
            }
        }

        // When hero recall is hidden, the left-top grid moves to a fixed local position before
        // repositioning.
        if (!m_heroRecall.activeSelf)
        {
            m_leftTopGrid.transform.localPosition = new Vector3(80, -204, 0f);
        }
        m_leftTopGrid.repositionNow = true;
        #endregion
    }

    /// <summary>
    /// Shows the toggle's red dot when the reward reminder or the ranking reminder is active, and
    /// always hides it while the panel is expanded. Update calls this before the reward and ranking
    /// reminders are refreshed, so it reflects their state from the previous pass.
    /// </summary>
    private void CheckRightTopRemind()
    {
        bool tempisShow = false;
        if (m_RewardRemind_go.activeSelf)
        {
            tempisShow = true;
        }
        else if (m_RankingReminder.activeSelf)
        {
            tempisShow = true;
        }

        else
        {
            tempisShow = false;
        }

        mRightTopRemind.SetActive(tempisShow);
        if (IsToggle)
            mRightTopRemind.SetActive(false);
    }
    /// <summary>
    /// Flips IsToggle, swaps the hourglass icon (71×58 expanded, 50×58 collapsed) and the label
    /// key, and shows or hides mTop. Expanding also clears the red dot at once instead of waiting
    /// for the next check.
    /// </summary>
    private void OnRightTopToggleClick()
    {

        if (!IsToggle)
        {
            IsToggle = true;
            mRightTopRemind.SetActive(false);
            GUtil.FindGameObjectInChildren("icon", m_RightTopToggle.transform).GetComponent<UISprite>().spriteName = "sandclock2_icon";
            GUtil.FindGameObjectInChildren("icon", m_RightTopToggle.transform).GetComponent<UISprite>().width = 71;
            GUtil.FindGameObjectInChildren("icon", m_RightTopToggle.transform).GetComponent<UISprite>().height = 58;
            GUtil.FindGameObjectInChildren("Label", m_RightTopToggle.transform).GetComponent<UILabel>().text = MultiLanguageUtil.ConvertLanguage("收起");


            mTop.gameObject.SetActive(true);
        }
        else
        {
            IsToggle = false;
            GUtil.FindGameObjectInChildren("icon", m_RightTopToggle.transform).GetComponent<UISprite>().spriteName = "sandclock1_icon";
            GUtil.FindGameObjectInChildren("icon", m_RightTopToggle.transform).GetComponent<UISprite>().width = 50;
            GUtil.FindGameObjectInChildren("icon", m_RightTopToggle.transform).GetComponent<UISprite>().height = 58;
            GUtil.FindGameObjectInChildren("Label", m_RightTopToggle.transform).GetComponent<UILabel>().text = MultiLanguageUtil.ConvertLanguage("展开");

            mTop.gameObject.SetActive(false);

        }


    }
    /// <summary>
    /// Finds and wires the right-bottom buttons (settings, friends, equipment, training, arena,
    /// rank, league, formation, ghost monster and HuanShop) and sets the visibility of the ones
    /// tied to config flags.
    /// </summary>
    private void InitRightBottomArea()
    {
        m_SettingsBtn = GUtil.FindGameObjectInChildren("SettingButton", this.transform);
        m_FriendsBtn = GUtil.FindGameObjectInChildren("FriendsButton", this.transform);
        mFriendRemind = GUtil.FindGameObjectInChildren("Remind", m_FriendsBtn.transform).gameObject;
        m_EquipmentBtn = GUtil.FindGameObjectInChildren("Equipment", this.transform);
        spr_Equipment = GUtil.FindGameObjectInChildren("spr_Equipment", m_EquipmentBtn.transform).GetComponent<UISprite>();
        spr_EquipmentDi = GUtil.FindGameObjectInChildren("spr_EquipmentDi", m_EquipmentBtn.transform).GetComponent<UISprite>();
        // The lookup string begins with a space, so it matches only a child whose name has that
        // same leading space.
        m_TrainingBtn = GUtil.FindGameObjectInChildren(" TrainingGround", this.transform);
        spr_TrainingGround = GUtil.FindGameObjectInChildren("spr_TrainingGround", m_TrainingBtn.transform).GetComponent<UISprite>();
        spr_TrainingGroundDi = GUtil.FindGameObjectInChildren("spr_TrainingGroundDi", m_TrainingBtn.transform).GetComponent<UISprite>();
        m_ArenaBtn = GUtil.FindGameObjectInChildren("Arena", this.transform);
        m_ArenaRemind = GUtil.FindGameObjectInChildren("Remind", m_ArenaBtn.transform);
        spr_Arena = GUtil.FindGameObjectInChildren("spr_Arena", m_ArenaBtn.transform).GetComponent<UISprite>();

        m_RankBtn = GUtil.FindGameObjectInChildren("RankingList", this.transform);
        // The ranking reminder is found here; InitReminder hides it and OnCheckRankRemind drives
        // it on each pass.
        m_RankingReminder = GUtil.FindGameObjectInChildren("RankingListRemind", m_RankBtn.transform);
        spr_RankingList = GUtil.FindGameObjectInChildren("spr_RankingList", m_RankBtn.transform).GetComponent<UISprite>();
        spr_RankingListDi = GUtil.FindGameObjectInChildren("spr_RankingListDi", m_RankBtn.transform).GetComponent<UISprite>();

        m_LeagueBtn = GUtil.FindGameObjectInChildren("League", this.transform);
        m_LeagueReminder = GUtil.FindGameObjectInChildren("LeagueRemind", m_LeagueBtn.transform);
        m_LeaguePVEReminder = GUtil.FindGameObjectInChildren("LeaguePVERemind", m_LeagueBtn.transform);
        m_LeaguePVETime_lbl = GUtil.FindGameObjectInChildren("Time", m_LeagueBtn.transform).GetComponent<UILabel>();
        m_SetFormationButton = GUtil.FindGameObjectInChildren("SetFormationButton", this.transform);

        m_Right_go = GUtil.FindGameObjectInChildren("Right", this.transform);
        mGhostMonster = GUtil.FindGameObjectInChildren("GhostMonster", this.transform);
        mGhostMonster.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnGhMonsterClick));
        mGhostMosnterDi = GUtil.FindGameObjectInChildren("spr_MonsterDi", this.transform).GetComponent<UISprite>();
        mGhostMosnter_Spr = GUtil.FindGameObjectInChildren("spr_Monster", this.transform).GetComponent<UISprite>();
        mGhostMonsterRemind = GUtil.FindGameObjectInChildren("Remind", mGhostMonster.transform);
        mGhostMonsterRenimdlbl = GUtil.FindGameObjectInChildren("Label", mGhostMonsterRemind.transform).GetComponent<UILabel>();

        m_SettingsBtn.AddComponent<ButtonEffect>();

        mHuanShop = GUtil.FindGameObjectInChildren("HuanShop", this.transform);
        mHuanShop.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnHuanShopClick));
        mHuanTime = GUtil.FindGameObjectInChildren("Time", mHuanShop.transform).GetComponent<UILabel>();
        // The settings button is shown only when GameConfig.CanShowVersionInfo() is true.
        if (GameConfig.CanShowVersionInfo())
        {
            m_SettingsBtn.SetActive(true);
        }
        else
        {
            m_SettingsBtn.SetActive(false);
        }
        UIEventTrigger m_settingstrigger = m_SettingsBtn.AddComponent<UIEventTrigger>();
        EventDelegate ed = new EventDelegate(new EventDelegate.Callback(ClickSetting));
        m_settingstrigger.onClick.Add(ed);

        m_MailButton = GUtil.FindGameObjectInChildren("MailButton", this.transform);
        UIEventTrigger m_mailtrigger = m_MailButton.AddComponent<UIEventTrigger>();
        EventDelegate ed1 = new EventDelegate(new EventDelegate.Callback(ClickMail));
        m_mailtrigger.onClick.Add(ed1);
        m_mailRemind = GUtil.FindGameObjectInChildren("Remind", m_MailButton.transform);

        m_OtherButtonBG = GUtil.FindGameObjectInChildren("OtherButtonBG", this.gameObject.transform).GetComponent<UISprite>();

        m_EquipmentBtn.AddComponent<ButtonEffect>();
        UIEventTrigger m_equiptrigger = m_EquipmentBtn.AddComponent<UIEventTrigger>();
        EventDelegate ed2 = new EventDelegate(new EventDelegate.Callback(ClickEquipment));
        m_equiptrigger.onClick.Add(ed2);

        m_TrainingBtn.AddComponent<ButtonEffect>();
        UIEventTrigger m_traintrigger = m_TrainingBtn.AddComponent<UIEventTrigger>();
        EventDelegate ed3 = new EventDelegate(new EventDelegate.Callback(ClickTraining));
        m_traintrigger.onClick.Add(ed3);

        //设置阵型
        UIEventTrigger m_SetFormationButtontrigger = m_SetFormationButton.AddComponent<UIEventTrigger>();
        EventDelegate ed4 = new EventDelegate(new EventDelegate.Callback(ClickSetFormation));
        m_SetFormationButtontrigger.onClick.Add(ed4);

        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)WeakGuideEnum.SetFormationButton, m_SetFormationButton.gameObject);

        m_ArenaBtn.AddComponent<ButtonEffect>();
        UIEventTrigger m_arenatrigger = m_ArenaBtn.AddComponent<UIEventTrigger>();
        EventDelegate ed5 = new EventDelegate(new EventDelegate.Callback(ClickArena));
        m_arenatrigger.onClick.Add(ed5);

        // Registered for the arena trigger guide, which ClickArena saves once the arena screen is
        // opened.
        SingletonMgr.GetNewMemberTriggerGuideManager().RegisterTriggerGuideObj(ETriggerGuide.EArena, m_ArenaBtn);

        m_RankBtn.AddComponent<ButtonEffect>();
        UIEventTrigger m_ranktrigger = m_RankBtn.AddComponent<UIEventTrigger>();
        EventDelegate ed6 = new EventDelegate(new EventDelegate.Callback(ClickRank));
        m_ranktrigger.onClick.Add(ed6);

        // The rank and friends buttons are visible only when CommonUseConfig.m_isUseVip is set.
        if (CommonUseConfig.m_isUseVip)
        {
            m_RankBtn.gameObject.SetActive(true);
        }
        else
        {
            m_RankBtn.gameObject.SetActive(false);
        }

        m_FriendsBtn.AddComponent<ButtonEffect>();
        UIEventTrigger m_frendtrigger = m_FriendsBtn.AddComponent<UIEventTrigger>();
        EventDelegate ed7 = new EventDelegate(new EventDelegate.Callback(ClickFriend));
        m_frendtrigger.onClick.Add(ed7);

        if (CommonUseConfig.m_isUseVip)
        {
            m_FriendsBtn.gameObject.SetActive(true);
        }
        else
        {
            m_FriendsBtn.gameObject.SetActive(false);
        }

        m_LeagueBtn.AddComponent<ButtonEffect>();
        UIEventTrigger m_leaguetrigger = m_LeagueBtn.AddComponent<UIEventTrigger>();
        EventDelegate ed8 = new EventDelegate(new EventDelegate.Callback(ClickLeague));
        m_leaguetrigger.onClick.Add(ed8);
    }

    /// <summary>
    /// The ranking reminder starts hidden until OnCheckRankRemind decides otherwise.
    /// </summary>
    private void InitReminder()
    {
        m_RankingReminder.SetActive(false);
    }

    /// <summary>
    /// 初始化底部按钮
    /// </summary>
    private void InitBottomArea()
    {
        m_ArmsDrillButton = GUtil.FindGameObjectInChildren("ArmsDrillButton", this.transform);

        m_Bottom_go = GUtil.FindGameObjectInChildren("Bottom", this.transform);
        UIEventTrigger mArmsDrillButtontrigger = m_ArmsDrillButton.AddComponent<UIEventTrigger>();
        EventDelegate ed = new EventDelegate(new EventDelegate.Callback(ClickArmsDrill));
        mArmsDrillButtontrigger.onClick.Add(ed);
        m_ShopButton = GUtil.FindGameObjectInChildren("ShopButton", this.transform);
        UIEventTrigger mShoptrigger = m_ShopButton.AddComponent<UIEventTrigger>();
        EventDelegate ed2 = new EventDelegate(new EventDelegate.Callback(ClickShop));
        mShoptrigger.onClick.Add(ed2);
        m_ShopRemind = GUtil.FindGameObjectInChildren("Remind", m_ShopButton.transform);
        spr_Shop = GUtil.FindGameObjectInChildren("spr_Shop", m_ShopButton.transform).GetComponent<UISprite>();
        spr_ShopDi = GUtil.FindGameObjectInChildren("spr_ShopDi", m_ShopButton.transform).GetComponent<UISprite>();
        m_TreasureRemind = GUtil.FindGameObjectInChildren("TreasureRemind", m_ShopButton.transform);

        m_ActivityButton = GUtil.FindGameObjectInChildren("Activity", this.transform);
        m_ActivityRemind = GUtil.FindGameObjectInChildren("ActivityRemind", this.transform).GetComponent<UISprite>();
        spr_Activity = GUtil.FindGameObjectInChildren("spr_Activity", this.transform).GetComponent<UISprite>();

        m_ActivityButton.AddComponent<ButtonEffect>();
        UIEventTrigger m_activitytrigger = m_ActivityButton.AddComponent<UIEventTrigger>();
        EventDelegate ed3 = new EventDelegate(new EventDelegate.Callback(ClickActivity));
        m_activitytrigger.onClick.Add(ed3);

        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)WeakGuideEnum.ActivityButton, m_ActivityButton);
        SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EShop, m_ShopButton);

        m_campaignButton = GUtil.FindGameObjectInChildren("CampaignButton", this.gameObject.transform).GetComponent<UIButton>();

        EventDelegate ed4 = new EventDelegate(new EventDelegate.Callback(OnGlobalWarClick));
        m_campaignButton.onClick.Add(ed4);
        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)WeakGuideEnum.CountryWarButton, m_campaignButton.gameObject);

        // The campaign reminder and the move-team bar grid are found under this HUD;
        // InitFormationMoving adds and removes bars under the grid.
        m_campaigeRemind = GUtil.FindGameObjectInChildren("campaignRemind", this.gameObject.transform);
        m_campaignRemindLabel = GUtil.FindGameObjectInChildren("Label", m_campaigeRemind.transform).GetComponent<UILabel>();
        m_MoveTeamBarGrid = GUtil.FindGameObjectInChildren("moveTeamBarGrid", this.gameObject.transform);
        mGlobalWarRemind = GUtil.FindGameObjectInChildren("GlobalWarRemind", m_campaignButton.transform);
        CampaignNotice = GUtil.FindGameObjectInChildren("CampaignNotice", m_campaignButton.transform);
        m_PveButton = GUtil.FindGameObjectInChildren("PveButton", this.gameObject.transform).GetComponent<UIButton>();
        EventDelegate m_PveEvetn = new EventDelegate(new EventDelegate.Callback(OnClickPve));
        m_PveButton.onClick.Add(m_PveEvetn);

        m_LiZhiZhuan = GUtil.FindGameObjectInChildren("liZhiZhuanButton", this.transform).GetComponent<UIButton>();
        m_LiZhiZhuan.onClick.Add(new EventDelegate(OnClickLiZhiZhuan));
        spr_LiZhiZhuan = GUtil.FindGameObjectInChildren("spr_LiZhiZhuan", m_LiZhiZhuan.transform).GetComponent<UISprite>();
        spr_LiZhiZhuanDi = GUtil.FindGameObjectInChildren("spr_LiZhiZhuanDi", m_LiZhiZhuan.transform).GetComponent<UISprite>();
        liZhiZhuanRemind = GUtil.FindGameObjectInChildren("liZhiZhuanRemind", m_LiZhiZhuan.transform);
        lbl_LiZhiZhuan = GUtil.FindGameObjectInChildren("lbl_LiZhiZhuan", m_LiZhiZhuan.transform).GetComponent<UILabel>();
        liZhiZhuan_ZhaoMu = GUtil.FindGameObjectInChildren("liZhiZhuan_ZhaoMu", m_LiZhiZhuan.transform);

        // Makes the PVE icon bob: a ping-pong tween between its starting position and 8 units
        // higher, two seconds per leg, started once and left running.
        m_PveIcon = GUtil.FindGameObjectInChildren("Icon", m_PveButton.transform);
        TweenPosition m_IconTween = m_PveIcon.AddComponent<TweenPosition>();
        m_IconTween.from = m_PveIcon.transform.localPosition;
        m_IconTween.to = m_PveIcon.transform.localPosition + new Vector3(0, 8, 0);
        m_IconTween.duration = 2.0f;
        m_IconTween.style = UITweener.Style.PingPong;
        m_IconTween.PlayForward();

        spr_Leader = GUtil.FindGameObjectInChildren("spr_Leader", this.transform).GetComponent<UISprite>();
        spr_LeaderDi = GUtil.FindGameObjectInChildren("spr_LeaderDi", this.transform).GetComponent<UISprite>();
        m_leaderList = GUtil.FindGameObjectInChildren("LeaderButton", this.gameObject.transform).GetComponent<UIButton>();
        EventDelegate ed5 = new EventDelegate(new EventDelegate.Callback(OnLeaderListClick));
        m_leaderList.onClick.Add(ed5);

        // The same leader button serves two weak-guide events, one trigger guide and one
        // new-member guide; OnLeaderListClick fires or saves each of them.
        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)WeakGuideEnum.LeaderListButtonFirstTime, m_leaderList.gameObject);
        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)WeakGuideEnum.LeaderListButton, m_leaderList.gameObject);

        SingletonMgr.GetNewMemberTriggerGuideManager().RegisterTriggerGuideObj(ETriggerGuide.ELeaderAdvanced, m_leaderList.gameObject);

        m_ShopButton.transform.parent.gameObject.AddComponent<BuildMainDownLabelLangue>();

        SingletonMgr.GetWeakBootUIManager().RegisterEvent((int)WeakGuideEnum.PVEButton, m_PveButton.gameObject);

        SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EPve, m_PveButton.transform.gameObject);
        SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EClickLeader, m_leaderList.transform.gameObject);

        // EPve, EPve_1 and EPve_2 all point at the PVE button, and OnClickPve saves all three.
        SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EPve_1, m_PveButton.transform.gameObject);
        SingletonMgr.GetNewMemberGuideManager().RegisterGuideObj(EGuide.EPve_2, m_PveButton.transform.gameObject);
    }

    /// <summary>
    /// 初始化左上角UI
    /// </summary>
    private void InitLeftArea()
    {
        m_LeftTop_go = GUtil.FindGameObjectInChildren("PlayerInfoUI", this.transform);
        m_LeftTop_go.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnPlayerInfoClick));
        m_netPvpButton = GUtil.FindGameObjectInChildren("netPvpButton", this.transform).GetComponent<UIButton>();
        UIEventTrigger m_netPvptrigger = m_netPvpButton.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ed = new EventDelegate(new EventDelegate.Callback(ClickNetPvp));
        m_netPvptrigger.onClick.Add(ed);

        if (FrameUtil.IsEditor())
        {
            m_netPvpButton.gameObject.SetActive(true);
        }
        else
        {
            m_netPvpButton.gameObject.SetActive(false);
        }
        m_netPvpButton.gameObject.SetActive(false);
        m_globalWarButton = GUtil.FindGameObjectInChildren("globalWarButton", this.transform).GetComponent<UIButton>();
        UIEventTrigger m_gwTrigger = m_globalWarButton.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ed2 = new EventDelegate(new EventDelegate.Callback(OnGlobalWarClick));
        m_gwTrigger.onClick.Add(ed2);
        m_globalWarButton.gameObject.SetActive(false);
        m_logButton = GUtil.FindGameObjectInChildren("logButton", this.transform);
        m_logButton.gameObject.SetActive(false);
        UIEventTrigger m_logTrigger = m_logButton.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate ed3 = new EventDelegate(new EventDelegate.Callback(OnLogClick));
        m_logTrigger.onClick.Add(ed3);

        mSevenGods = GUtil.FindGameObjectInChildren("sevenGods", this.transform);
        mSevenGods.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSevenGodsClick));
        SevenGodsRemind = GUtil.FindGameObjectInChildren("Remind", mSevenGods.transform).gameObject;

        m_timeGO = GUtil.FindGameObjectInChildren("timebg", m_LeftTop_go.transform);
        m_utcLabel = GUtil.FindGameObjectInChildren("utcLabel", m_timeGO.transform).GetComponent<UILabel>();
        m_timeLabel = GUtil.FindGameObjectInChildren("timeLabel", m_timeGO.transform).GetComponent<UILabel>();
        m_timeGO.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnTimeHelp));

        // The clock shows only when DataPool.serverinternational is 1; it displays "UTC", a
        // newline and "+" with TimeUtil.m_timeZone, plus the server time. Update refreshes it once
        // per second while it is visible.
        if (DataPool.serverinternational != 1)
        {
            m_timeGO.SetActive(false);
        }
        else
        {
            m_utcLabel.text = "UTC\n" + "+" + TimeUtil.m_timeZone;
            m_timeLabel.text = TimeUtil.ConvertTimeToStr1(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        }

        lbl_SevenGods = GUtil.FindGameObjectInChildren("lbl_SevenGods", this.transform).GetComponent<UILabel>();
    }

    /// <summary>
    /// 初始化顶部栏
    /// </summary>
    private void InitHeadBar()
    {
        m_Rightbottom = GUtil.FindGameObjectInChildren("rightbottom", this.transform);
        m_TopBg_spr = GUtil.FindGameObjectInChildren("TopSprite", this.gameObject.transform).GetComponent<UISprite>();

        m_TopPos = GUtil.FindGameObjectInChildren("TopPos", this.transform);

        #region 资源顶点

        GameObject CoinPosGo = GUtil.FindGameObjectInChildren("coinPos", this.gameObject.transform);
        GameObject foodPosGo = GUtil.FindGameObjectInChildren("foodPos", this.gameObject.transform);
        GameObject laborPosGo = GUtil.FindGameObjectInChildren("laborPos", this.gameObject.transform);
        GameObject moneyPosGo = GUtil.FindGameObjectInChildren("moneyPos", this.gameObject.transform);
        GameObject strengthPosGo = GUtil.FindGameObjectInChildren("strengthPos", this.gameObject.transform);

        GameObject coinGo = GUtil.InstancePrefab("ui/build/coin");
        coinGo.AddComponent<HeadBarCoin>();
        coinGo.AddComponent<CoinTipUIManager>();
        GameObject foodGo = GUtil.InstancePrefab("ui/build/food");
        foodGo.AddComponent<HeadBarFood>();
        foodGo.AddComponent<FoodTipUIManager>();
        GameObject laborGo = GUtil.InstancePrefab("ui/build/labor");
        laborGo.AddComponent<HeadBarLabor>();
        laborGo.AddComponent<LaborTipUIManager>();
        GameObject moneyGo = GUtil.InstancePrefab("ui/build/money");
        moneyGo.AddComponent<HeadBarMoney>();
        moneyGo.AddComponent<CommonMainGoShop>();
        GameObject strengthGo = GUtil.InstancePrefab("ui/build/Strength");
        strengthGo.AddComponent<HeadBarStrength>();
        strengthGo.AddComponent<StrengthTipUIManager>();

        // Setting transform.parent keeps the world position, so local position and scale are reset
        // afterwards so that each widget sits exactly on its anchor.
        coinGo.transform.parent = CoinPosGo.transform;
        coinGo.transform.localPosition = Vector3.zero;
        coinGo.transform.localScale = Vector3.one;

        foodGo.transform.parent = foodPosGo.transform;

        foodGo.transform.localPosition = Vector3.zero;
        foodGo.transform.localScale = Vector3.one;
        laborGo.transform.parent = laborPosGo.transform;
        laborGo.transform.localPosition = Vector3.zero;
        laborGo.transform.localScale = Vector3.one;
        moneyGo.transform.parent = moneyPosGo.transform;
        moneyGo.transform.localPosition = Vector3.zero;
        moneyGo.transform.localScale = Vector3.one;
        strengthGo.transform.parent = strengthPosGo.transform;
        strengthGo.transform.localPosition = Vector3.zero;
        strengthGo.transform.localScale = Vector3.one;

        #endregion
    }

    /// <summary>
    /// Family-war and global-arena visibility are checked every frame. Reminder, lock and
    /// time-window checks run once the realtime gap exceeds one second, arena exchange refresh once
    /// it exceeds five seconds, and the delayed guide counters advance each frame.
    /// </summary>
    public void Update()
    {
        CheckFamilyWarState();
        CheckGlobalArenaState();
        ProfilerWrap.BeginSample("BuildMainUI3");
        if (Time.realtimeSinceStartup - m_CurTime > 1f)
        {
            // While JumpTo reports another UI type, the timer is reset and Update returns. The
            // per-second checks are skipped, and so are the five-second refresh and the
            // delayed-guide frame counting for that frame.
            if ((int)SingletonMgr.GetJumpTo().GetCurUIType() != 0)
            {
                m_CurTime = Time.realtimeSinceStartup;
                return;
            }
            m_CurTime = Time.realtimeSinceStartup;

            //显示未读信息个数
            CheckMailState();
            CheckShopSupplicationState();
            CheckTreasureFreeTime();
            CheckChistmasOpen();
            CheckCardPackOpen();
            CheckNoLimitCity();
            CheckChineseOpen();

            CalcLeaguePVEOpen();

            SetFriendRemind();
            CheckRightTopRemind();
            CheckAreaRemind();
            CheckSevenGodsActivity();

            CheckLiZhiZhuanState();
            CheckBagLock();
            InitFormationMoving();
            OnCheckGhostMonsterRemind();
            OnCheckRankRemind();
            CheckHuanShop();

            // A fresh ActivityCount is built and initialised on each pass, and its result switches
            // the activity reminder.
            ActivityCount mActivityCount = new ActivityCount();
            mActivityCount.Init();
            bool IsShow = mActivityCount.GetActivityCount();
            if (IsShow)
            {
                m_ActivityRemind.gameObject.SetActive(true);
            }
            else
            {
                m_ActivityRemind.gameObject.SetActive(false);
            }

            // A positive count shows the reward dot with the number; 0 or less hides it.
            int count = SingletonMgr.GetRewardBackgroundDetection().GetCanGetNum();
            if (count > 0)
            {
                m_RewardRemind_go.SetActive(true);
                m_RewardRemindNum_lbl.text = count.ToString();
            }
            else
            {
                m_RewardRemind_go.SetActive(false);
            }
            // The league reminder needs both the league reminder manager's flag and league config
            // state 3.
            m_LeagueReminder.SetActive(SingletonMgr.GetDataPool().m_leagueReminderMgr.IsShoReminder() && GameConfig.GetLeagueFuncState() == 3);

            FrameUtil.GetSDKSpecialBase().CheckGiveAMark();
            SetActivityNew();
            SetFirstRechageEffect();
            // OnCheckRemind applies the war-window and reminder rules to the global-war red dot.
            mGlobalWarRemind.SetActive(OnCheckRemind());
            SingletonMgr.GetDataPool().m_activityDataMgr.CheckISChangeState();
            CheckNewServerRemind();
            CheckOneYeayTime();
            mOneYearRemind.SetActive(CheckAnniversaryActivityRemind.CheckMainUiRemind());
            if (m_timeGO.activeSelf)
            {
                m_utcLabel.text = "UTC\n" + "+" + TimeUtil.m_timeZone;
                m_timeLabel.text = TimeUtil.ConvertTimeToStr1(SingletonMgr.GetHeartBeatMgr().GetServerTime());
            }

            CheckNewBingoRemind();
            CheckHeroRemind();
            CheckGlobalArenaRemind();
            CheckFourSacrifies();
        }

        // Every five seconds, RefreshTime.CheckArenaExchangeRefresh runs regardless of the current
        // UI, unless the early return above ended the frame.
        if (Time.realtimeSinceStartup - m_RefreshTime > 5f)
        {
            m_RefreshTime = Time.realtimeSinceStartup;

            RefreshTime.CheckArenaExchangeRefresh();
        }
        ProfilerWrap.EndSample("BuildMainUI3");

        ProfilerWrap.BeginSample("BuildMainUI4");
        // The counter starts from 0 in SetRefreshWeakGuide and fires on the second counted frame.
        // A new call before then restarts the count.
        if (m_delayWeakGuideRefresh)
        {
            m_delayWeakGuideFrameCount++;
            if (m_delayWeakGuideFrameCount == 2)
            {
                m_delayWeakGuideRefresh = false;
                SingletonMgr.GetWeakBootUIManager().RefreshUI(true);
            }
        }

        // Same two-frame delay for the trigger-guide check and the operating-activity init.
        if (m_delayTriggerFroceGuide)
        {
            m_delayTraggerForceGuideFrameCount++;
            if (m_delayTraggerForceGuideFrameCount == 2)
            {
                m_delayTriggerFroceGuide = false;
                SingletonMgr.GetNewMemberTriggerGuideManager().BackBuildeMainCheckGuide();
                SingletonMgr.GetOperationgActivityManager().Init();
            }
        }
        ProfilerWrap.EndSample("BuildMainUI4");
    }

    /// <summary>
    /// While the shop is open, the button shows the countdown from OpenTime and asks the left-top
    /// grid to reposition on every pass; otherwise the button is hidden.
    /// </summary>
    private void CheckHuanShop()
    {
        if (SingletonMgr.GetDataPool().IsOpenShop())
        {
            mHuanShop.SetActive(true);
            mHuanTime.text = OpenTime();
            m_leftTopGrid.repositionNow = true;
        }
        else
        {
            mHuanShop.SetActive(false);
        }
    }

    /// <summary>
    /// The FourSacrifices button follows whether the activity is open. The grid is repositioned
    /// only when visibility actually changes.
    /// </summary>
    private void CheckFourSacrifies()
    {
        bool temp = false;

        ServerActivityTimeModule m_activity = SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.FourSacrifices);
        if (m_activity != null)
        {
            temp = true;
        }
        if (m_FourSacrifices.activeSelf != temp)
        {
            m_FourSacrifices.SetActive(temp);
            m_leftTopGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// Returns the time left until today's closing time, vs[1]:59:59, formatted by
    /// CoverntSpanToStr. It returns "0" when that moment has passed or the default-value list has
    /// fewer than two entries. vs[1] must be an hour from 0 to 23, or the DateTime constructor
    /// throws.
    /// </summary>
    private string OpenTime()
    {
        if (SingletonMgr.GetDataPool().HuanWuShopDefaultValue != null && SingletonMgr.GetDataPool().HuanWuShopDefaultValue.Count >= 2)
        {
            List<int> vs = SingletonMgr.GetDataPool().HuanWuShopDefaultValue;
            DateTime mCurTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
            DateTime mOpenTime = new DateTime(mCurTime.Year, mCurTime.Month, mCurTime.Day, vs[1], 59, 59);
            // Both moments go through GetTimeZoneServerTime, so the result is a millisecond
            // difference. For example, 14:30:00 against 20:59:59 gives 23,399,000 ms (6 h 29 min
            // 59 s).
            long result = TimeUtil.GetTimeZoneServerTime(mOpenTime.Year, mOpenTime.Month, mOpenTime.Day, mOpenTime.Hour, mOpenTime.Minute, mOpenTime.Second) - TimeUtil.GetTimeZoneServerTime(mCurTime.Year, mCurTime.Month, mCurTime.Day, mCurTime.Hour, mCurTime.Minute, mCurTime.Second);
            if (result <= 0)
            {
                return "0";
            }
            else
            {
                return TimeUtil.CoverntSpanToStr(result);
            }
        }
        return "0";
    }

    /// <summary>
    /// Shows the bingo button when it is hidden and its function is open, BinGoNovice is 1 and
    /// novice indices claimed are fewer than row 236's value5 entries; hides it when it is visible
    /// and any of those conditions fails. The reminder is then set from
    /// CheckActivityFoureRemind(236) whatever the button state.
    /// </summary>
    private void CheckNewBingoRemind()
    {
        if (!m_NewBingo.activeSelf)
        {
            TDStruct.default_value mBingoDefaultValue = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(236);
            if (GUtil.IsOpenFunc((int)GuideOpenFunEnum.Bingo) && GameConfig.BinGoNovice == 1 && SingletonMgr.GetDataPool().m_Bingo.BinGoNoviceIndexSet.Count < mBingoDefaultValue.value5.Count)
            {
                m_NewBingo.SetActive(true);
            }
        }
        else
        {
            TDStruct.default_value mBingoDefaultValue = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(236);
            if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Bingo) || GameConfig.BinGoNovice == 0 || SingletonMgr.GetDataPool().m_Bingo.BinGoNoviceIndexSet.Count >= mBingoDefaultValue.value5.Count)
            {
                m_NewBingo.SetActive(false);
            }
        }

        m_NewBingoRemind.SetActive(CheckAnniversaryActivityRemind.CheckActivityFoureRemind(236));
    }

    /// <summary>
    /// When ghost monsters are unlocked, builds the list of table monsters the player does not own
    /// and passes the owned and unowned lists to CheckMainRemindCount. A positive count shows the
    /// red dot with that number. When the function is locked the dot is hidden.
    /// </summary>
    private void OnCheckGhostMonsterRemind()
    {
        if (GUtil.IsOpenFunc((int)GuideOpenFunEnum.Ghost_monster))
        {
            TDStruct.GhostMonster[] mGhostMonster = TDRoot.getTable("GhostMonster").GetAllStruct<TDStruct.GhostMonster>();
            List<TDStruct.GhostMonster> mRemindGhostMonster = new List<TDStruct.GhostMonster>();
            for (int i = 0; i < mGhostMonster.Length; i++)
            {
                mRemindGhostMonster.Add(mGhostMonster[i]);
            }
            // Each table row is removed once a player entry with a matching GhostMonsterId is
            // found. For example, a 10-row table with 3 owned ids leaves 7 rows.
            for (int i = 0; i < mGhostMonster.Length; i++)
            {
                for (int j = 0; j < SingletonMgr.GetDataPool().mGhostMonster.Count; j++)
                {
                    if (mGhostMonster[i].GhostMonsterId == SingletonMgr.GetDataPool().mGhostMonster[j].Id)
                    {
                        mRemindGhostMonster.Remove(mGhostMonster[i]);
                        break;
                    }
                }
            }
            int mCount = CheckSpiritRemind.CheckMainRemindCount(SingletonMgr.GetDataPool().mGhostMonster, mRemindGhostMonster);
            if (mCount > 0)
            {
                mGhostMonsterRemind.SetActive(true);
                mGhostMonsterRenimdlbl.text = mCount.ToString();
            }
            else
            {
                mGhostMonsterRemind.SetActive(false);
            }
        }
        else
        {
            mGhostMonsterRemind.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the ranking reminder in three cases. The first: rank list open, player level at least
    /// 19 and no praise uids yet. The second: an unclaimed weekly fight-score reward with a
    /// non-zero rank within m_MeritoriousLastRank and last week's score at least
    /// m_Meritorious_MinScore. The third: an unclaimed league reward with a non-zero league rank
    /// within m_MeritoriousLeagueLastRank. Otherwise it is hidden.
    /// </summary>
    private void OnCheckRankRemind()
    {
        if (GUtil.IsOpenFunc((int)GuideOpenFunEnum.Rank_list)
            && SingletonMgr.GetDataPool().PlayerInfo.Level >= 19
            && SingletonMgr.GetDataPool().PlayerInfo.PraiseUids.Count == 0)
        {
            m_RankingReminder.SetActive(true);
            return;
        }
        else if (SingletonMgr.GetDataPool().m_globalWarDataMgr.IsInitEnd()
            && SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarPlayer() != null)
        {
            CountryWarPlayer mCountryWarPlayer = SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarPlayer();
            if (mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo != null)
            {
                // A rank of 0 means no ranking, so it is excluded before the upper-bound check.
                // For example, rank 5 with a last rank of 100, enough score and no claim shows the
                // dot.
                if (!mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo.IsTakeFightScoreRankReward
                    && mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo.WeekFightScoreRank != 0
                    && mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo.WeekFightScoreRank <= ComplexDataMgr.m_MeritoriousLastRank
                    && mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo.PreWeekFightScore >= ComplexDataMgr.m_Meritorious_MinScore)
                {
                    m_RankingReminder.SetActive(true);
                    return;
                }
                else if (!mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo.IsTakeFightScoreRankLeagueReward
                    && mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo.WeekFightScoreLeagueRank != 0
                    && mCountryWarPlayer.CountryWarPlayerFightScoreRankInfo.WeekFightScoreLeagueRank <= ComplexDataMgr.m_MeritoriousLeagueLastRank)
                {
                    m_RankingReminder.SetActive(true);
                    return;
                }
            }
        }
        m_RankingReminder.SetActive(false);
    }

    /// <summary>
    /// True only when global-war config state is 3, the function is open, server time is inside the
    /// war window ending 7,200,000 ms before m_CountryWarEndTime, and at least one
    /// CheckGloblWarRemind check reports something.
    /// </summary>
    private bool OnCheckRemind()
    {
        if (GameConfig.GetGlobalWarFuncState() != 3 || !GUtil.IsOpenFunc((int)GuideOpenFunEnum.Global_war))
        {
            return false;
        }
        else if (SingletonMgr.GetHeartBeatMgr().GetServerTime() < SingletonMgr.GetDataPool().m_CountryWarOpenTime
            || SingletonMgr.GetHeartBeatMgr().GetServerTime() > SingletonMgr.GetDataPool().m_CountryWarEndTime - 7200000L)
        {
            return false;
        }
        if (CheckGloblWarRemind.CheckLevelLeaderRemind()
            || CheckGloblWarRemind.CheckSysEventRemind()
            || CheckGloblWarRemind.CheckEnterRewarRemind())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The bag unlocks when building 1's level reaches the value in default_value row 170. While
    /// locked, the lock overlay and grey icons are shown and the bag reminder is left as it was.
    /// </summary>
    private void CheckBagLock()
    {
        GameObject mLockFunc = GUtil.FindGameObjectInChildren("LockFunc", mBagBtn.transform);

        TDStruct.default_value mBagDefaultValue = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(170);
        if (mBagDefaultValue.value <= SingletonMgr.GetDataPool().m_buildDataMgr.GetBuildingLevel(1))
        {
            mLockFunc.SetActive(false);
            SetLockIconColor(spr_Bag, false);
            SetLockIconColor(spr_BagDi, false);

            bagRemind.gameObject.SetActive(CheckCollectRemind.OnCheckCollectRemind());
        }
        else
        {
            mLockFunc.SetActive(true);
            SetLockIconColor(spr_Bag, true);
            SetLockIconColor(spr_BagDi, true);
        }
    }

    /// <summary>
    /// Hides the first-recharge button and destroys its effect children when recharge is disabled.
    /// It shows the button when VIP is in use and either no double reward has been bought, or one
    /// has been bought but gift 1 has not. Any other case hides it again.
    /// </summary>
    private void SetFirstRechageEffect()
    {
        if (GameConfig.rechargeState == 0)
        {
            mFirstRecage.SetActive(false);
            // Unity defers Destroy to the end of the frame, so childCount stays the same during
            // the loop and every child is visited.
            for (int i = 0; i < mFristEffectTrans.transform.childCount; i++)
            {
                Destroy(mFristEffectTrans.transform.GetChild(i).gameObject);
            }
            return;
        }
        if (CommonUseConfig.m_isUseVip && SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward.Count > 0 && !SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPGift.Contains(1))
        {
            mFirstRecage.SetActive(true);
            // The effect is requested only on the first showing pass and is loaded asynchronously;
            // LoadUIEffectCallBack1 parents it under mFristEffectTrans.
            if (!IsCreatFirstRechageEffect)
            {
                string UIEffect2 = LocationHelper.GetLoadFileURL(EffectConfig.m_rechargeBuff02);
                FrameUtil.GetResRoot().AddRequestCheckCallback(UIEffect2, "ab", LoadUIEffectCallBack1, this.gameObject, mFristEffectTrans);
                IsCreatFirstRechageEffect = true;
            }
        }
        else if (CommonUseConfig.m_isUseVip && SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward.Count == 0)
        {
            mFirstRecage.SetActive(true);
            if (!IsCreatFirstRechageEffect)
            {
                string UIEffect1 = LocationHelper.GetLoadFileURL(EffectConfig.m_rechargeBuff02);
                FrameUtil.GetResRoot().AddRequestCheckCallback(UIEffect1, "ab", LoadUIEffectCallBack1, this.gameObject, mFristEffectTrans);
                IsCreatFirstRechageEffect = true;
            }
        }
        else
        {
            mFirstRecage.SetActive(false);
            for (int i = 0; i < mFristEffectTrans.transform.childCount; i++)
            {
                Destroy(mFristEffectTrans.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// The new-activity dot shows as soon as any tab is inside its Begin–End window and its Id is
    /// not in the checked-classification list. Only when no tab matches does it fall back to
    /// OperatingActivitiesReminderCalcBackground.CalcCanGet().
    /// </summary>
    private void SetActivityNew()
    {
        for (int i = 0; i < SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList.Count; i++)
        {
            Int64 CurTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            if (CurTime >= SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList[i].Begin && CurTime <= SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList[i].End && !SingletonMgr.GetDataPool().m_CheckedSysActivityClassificationIds.Contains(SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList[i].Id))
            {
                m_GetRewardActivityRemind.SetActive(true);
                return;
            }
        }
        bool temp = OperatingActivitiesReminderCalcBackground.CalcCanGet();
        m_GetRewardActivityRemind.SetActive(temp);
    }
    /// <summary>
    /// 检测朋友是否有邀请
    /// </summary>
    private void SetFriendRemind()
    {
        if (SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendApplicantList.Count > 0)
        {
            mFriendRemind.SetActive(true);
        }
        else
        {
            mFriendRemind.SetActive(false);
        }
    }
    /// <summary>
    /// The mail reminder shows if any mail has State 1 or any country-war battle report has State
    /// 0; the mail loop stops at the first match.
    /// </summary>
    private void CheckMailState()
    {
        bool hasNotReadMail = false;
        for (int i = 0; i < SingletonMgr.GetDataPool().Mails.Count; i++)
        {
            if (SingletonMgr.GetDataPool().Mails[i].State == 1)
            {
                hasNotReadMail = true;
                break;
            }
        }
        var hasAllianceMessage = SingletonMgr.GetDataPool().m_countryWarBattles.Exists(
                report => 0 == report.State
            );
        if (hasAllianceMessage || hasNotReadMail) m_mailRemind.SetActive(true);
        else m_mailRemind.SetActive(false);
    }

    /// <summary>
    /// 诡市没有挑战次数 红点
    /// </summary>
    private void CheckAreaRemind()
    {
        if (GUtil.IsOpenFunc((int)GuideOpenFunEnum.Arena))
        {
            if (SingletonMgr.GetDataPool().m_arenaDataMgr.m_ArenaInfo.TournamentChallengeNum > 0)
            {
                m_ArenaRemind.SetActive(true);
            }
            else
            {
                m_ArenaRemind.SetActive(false);
            }
        }
    }

    /// <summary>
    /// time1 and time2 start as seconds since the last free use of each swear type, then become
    /// seconds remaining, using the table's freeDelta in minutes. For example, 30 minutes elapsed
    /// with freeDelta 60 gives 3,600 − 1,800 = 1,800 s left. The shop dot shows when the second
    /// type is ready, or when the first is ready and it still has free uses.
    /// </summary>
    private void CheckShopSupplicationState()
    {
        TDStruct.swear_type[] supplicationTypeTDs = TDRoot.getTable("swear_type").GetAllStruct<TDStruct.swear_type>();
        long Cur = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        long time1 = (Cur - SingletonMgr.GetDataPool().m_shopDataMgr.SwearInfo.XJFreeTime) / 1000;
        long time2 = (Cur - SingletonMgr.GetDataPool().m_shopDataMgr.SwearInfo.DJFreeTime) / 1000;
        // Nothing changes unless the swear_type table has at least two rows and the shop function
        // is open.
        if (supplicationTypeTDs.Length >= 2)
        {
            // The cast happens before the division, so whole minutes are compared with freeDelta.
            int minTime = (int)time1 / 60;
            if (minTime < supplicationTypeTDs[0].freeDelta)
            {
                time1 = supplicationTypeTDs[0].freeDelta * 60 - time1;
            }
            else time1 = 0;
            int minTime2 = (int)time2 / 60;
            if (minTime2 < supplicationTypeTDs[1].freeDelta)
            {
                time2 = supplicationTypeTDs[1].freeDelta * 60 - time2;
            }
            else time2 = 0;

            int xjCount = supplicationTypeTDs[0].freeNum - SingletonMgr.GetDataPool().m_shopDataMgr.SwearInfo.XJFreeNum;
            if (GUtil.IsOpenFunc((int)GuideOpenFunEnum.Shop))
            {
                if (time2 == 0 || (time1 == 0 && xjCount > 0))
                {
                    m_ShopRemind.SetActive(true);
                }
                else
                {
                    m_ShopRemind.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 检测宝箱免费时间
    /// </summary>
    private void CheckTreasureFreeTime()
    {
        if (GUtil.IsOpenFunc((int)GuideOpenFunEnum.Shop))
        {
            TreasureBoxFreeTime mFreeTime = new TreasureBoxFreeTime();
            bool IsShowRemind = mFreeTime.CheakFreeTime();
            if (IsShowRemind)
            {
                if (m_TreasureRemind != null)
                {
                    m_TreasureRemind.SetActive(true);
                }
            }
            else
            {
                if (m_TreasureRemind != null)
                {
                    m_TreasureRemind.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame. With family-war state 3 and war data present, the button is hidden until
    /// FamilyWarOpenTime and shown afterwards. When the button is visible, the preparation label
    /// switches to the resting text on weeks with no war scheduled.
    /// </summary>
    private void CheckFamilyWarState()
    {
        if (GameConfig.GetFamilyWarFuncState() == 3)
        {
            if (SingletonMgr.GetDataPool().m_familyDataMgr.m_FamilyWar != null)
            {
                long timeNow = SingletonMgr.GetHeartBeatMgr().GetServerTime();
                long openTime = SingletonMgr.GetDataPool().m_familyDataMgr.m_FamilyWar.FamilyWarOpenTime - timeNow;
                if (openTime > 0)
                {
                    m_FamilyWarButton.SetActive(false);
                    return;
                }
                else
                {
                    m_FamilyWarButton.SetActive(true);
                }
            }

            if (m_FamilyWarButton.activeSelf)
            {
                System.DateTime mTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
                System.Globalization.GregorianCalendar mCalendar = new System.Globalization.GregorianCalendar();
                // Week of year counted from 1 January with weeks starting on Monday;
                // OnFamilyWarClick uses the same rule.
                int week = mCalendar.GetWeekOfYear(mTime, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

                bool curBattle = false;
                bool preBattle = false;
                TDStruct.familywar[] mFamilyWarInfo = TDRoot.getTable("familywar").GetAllStruct<TDStruct.familywar>();
                // A row for the current week means a battle is running. A row for the previous
                // week counts only on a Monday, so a war from week 11 still counts on Monday of
                // week 12 but not on Tuesday.
                for (int i = 0; i < mFamilyWarInfo.Length; i++)
                {
                    if (mFamilyWarInfo[i].WarID == week)
                    {
                        curBattle = true;
                        break;
                    }
                    else if (mFamilyWarInfo[i].WarID == week - 1)
                    {
                        preBattle = true;
                    }
                }

                if (mTime.DayOfWeek != DayOfWeek.Monday)
                {
                    preBattle = false;
                }
                
                if (!curBattle && !preBattle)
                {
                    UILabel label = GUtil.FindGameObjectInChildren("preparationLabel", m_FamilyWarButton.transform).GetComponent<UILabel>();
                    label.text = MultiLanguageUtil.ConvertLanguage("休\n息\n中");
                    label.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame and shows the global-arena button only while server time lies strictly
    /// between the activity's BeginTimeL and EndTimeL. The local m_CurTime here holds server
    /// milliseconds and hides the field of the same name, which stays untouched.
    /// </summary>
    private void CheckGlobalArenaState()
    {
        ServerActivityTimeModule mActiveInfo = GlobalArenaDataMgr.GetGlobalArenaActivityOpenInfo();
        if (mActiveInfo != null)
        {
            long m_CurTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            if (m_CurTime > mActiveInfo.BeginTimeL && m_CurTime < mActiveInfo.EndTimeL)
            {
                mGlobalArena.SetActive(true);
            }
            else
            {
                mGlobalArena.SetActive(false);
            }
        }
        else
        {
            mGlobalArena.SetActive(false);
        }
    }

    /// <summary>
    /// The arena reward reminder needs the button visible and the function open. The rank label is
    /// hidden on every call.
    /// </summary>
    private void CheckGlobalArenaRemind()
    {
        if (mGlobalArena.activeSelf && GUtil.IsOpenFunc((int)GuideOpenFunEnum.Global_arena))
        {
            mGlobalArenaRemind.SetActive(GlobalArenaDataMgr.SetRewardRemind());
        }
        else
        {
            mGlobalArenaRemind.SetActive(false);
        }
        mGlobalArenaRank.gameObject.SetActive(false);
    }

    /// <summary>
    /// Players who bought a double reward and gift 1 go to the recharge page. Everyone else gets
    /// the first-recharge panel under the first UIRoot.
    /// </summary>
    private void OnVipClick()
    {
        if (DataPool.GetInstance().PlayerInfo.BoughtVIPDoubleReward.Count > 0 && DataPool.GetInstance().PlayerInfo.BoughtVIPGift.Contains(1))
        {
            DataPool.GetInstance().PlayerInfo.isFirstClickRecharge = true;
            JumpVIPData mData = new JumpVIPData();
            mData.CurrentPanel = VIPUIManager.EVIP.ERecharge;
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRecharge, mData);
        }
        else
        {
            GameObject mFirtRechargePanel = GUtil.InstancePrefab("ui/VIP/FirstRecharge");
            mFirtRechargePanel.transform.SetParent(UIRoot.list[0].transform, false);
            FirstRecharge m_FirtRecharge = mFirtRechargePanel.AddComponent<FirstRecharge>();
            m_FirtRecharge.Init();
        }
    }

    private void OnNewServerActClick()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enNewServerActivities, null);
    }

    private void OnNewBingoClick()
    {
        GameObject go = UITools.InstantiateGameObject("ui/AnniversaryActivity/newbingo", UIRoot.list[0].transform, true, true);
        NewBingoUI mNewBingoUI = go.AddComponent<NewBingoUI>();
    }

    /// <summary>
    /// Players with no cross-server record, or with RankNo 0, go to the embattle screen to set a
    /// rank formation. Ranked players trigger an info request, and its reply opens the arena
    /// through OnmGlobalArenainfoCallBack.
    /// </summary>
    private void OnGlobalArenaClick()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Global_arena))
        {
            return;
        }
        if (SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo == null || SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo.RankNo == 0)
        {
            SingletonMgr.GetSoundMgr().PlayUISound("btn_pve", false);

            ShowEmbattleEvent mEmbattleData = new ShowEmbattleEvent(EFormationType.enRank, EFromType.enGlobalArena);
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enEmbattle, mEmbattleData);
        }
        else
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            SingletonMgr.GetHttpClient().SendMessage((int)ProtoID.C2S_GLOBAL_ARENA_INFO, ms);
        }
    }

    private void OnHeroRecall()
    {
        GameObject go = UITools.InstantiateGameObject("ui/HeroRecall/HeroRecallUI", GameObject.Find("UIRoot").transform, true, true);
        HeroRecallUIMgr triMgr = go.AddComponent<HeroRecallUIMgr>();
        triMgr.Init();
    }

    private void OnFourSacrificesClick()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enFourSacrifices, null);
    }

    /// <summary>
    /// Reply to the request sent from OnGlobalArenaClick; it opens the global-arena screen without
    /// reading the payload.
    /// </summary>
    private void OnmGlobalArenainfoCallBack(int id, object value)
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enGlobalArena, null);
    }

    /// <summary>
    /// Hides hero recall once StartTime plus row 257's days has passed; otherwise it scans
    /// back_hero_reward. Type 3 rows compare value1 with IntegralCount and IntegralRewardList; type
    /// 4 rows compare it with DayIntegral and DayRewardList. The first reachable, unclaimed row
    /// shows the dot.
    /// </summary>
    private void CheckHeroRemind()
    {
        if (SingletonMgr.GetDataPool().m_heroRecallActivity != null)
        {
            TDStruct.default_value mvalues = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(257);
            Int64 endTime = SingletonMgr.GetDataPool().m_heroRecallActivity.StartTime + mvalues.value * m_dayMS;
            if (endTime < SingletonMgr.GetHeartBeatMgr().GetServerTime())
            {
                m_heroRecall.SetActive(false);
                return;
            }
            TDStruct.back_hero_reward[] mBackHeroReward = TDRoot.getTable("back_hero_reward").GetAllStruct<TDStruct.back_hero_reward>();
            foreach (var item in mBackHeroReward)
            {
                if (item.type == 3)
                {
                    // For example, a type 3 row with value1 500 and an IntegralCount of 620 shows
                    // the dot unless its ID is already in IntegralRewardList.
                    if (item.value1 <= SingletonMgr.GetDataPool().m_heroRecallActivity.IntegralCount && !SingletonMgr.GetDataPool().m_heroRecallActivity.IntegralRewardList.Contains(item.ID))
                    {
                        m_heroRecallRemind.SetActive(true);
                        return;
                    }
                }
                else if (item.type == 4)
                {
                    if (item.value1 <= SingletonMgr.GetDataPool().m_heroRecallActivity.DayIntegral && !SingletonMgr.GetDataPool().m_heroRecallActivity.DayRewardList.Contains(item.ID))
                    {
                        m_heroRecallRemind.SetActive(true);
                        return;
                    }
                }
            }
            m_heroRecallRemind.SetActive(false);
        }
        else
        {
            m_heroRecall.SetActive(false);
        }
    }


    /// <summary>
    /// Mirrors CheckNewServerRemaind() on the new-server reminder, whether or not the button itself
    /// is visible.
    /// </summary>
    private void CheckNewServerRemind()
    {
        if (SingletonMgr.GetDataPool().m_activityDataMgr.CheckNewServerRemaind())
        {
            mNewServerRemind.SetActive(true);
        }
        else
        {
            mNewServerRemind.SetActive(false);
        }
    }

    private void OnOneYearClick()
    {
        GameObject go = UITools.InstantiateGameObject("ui/AnniversaryActivity/AnniversaryActivityUI", UIRoot.list[0].transform, true, true);
        AnniversaryActivityMgr m_AniversaryMgr = go.AddComponent<AnniversaryActivityMgr>();
        m_AniversaryMgr.Init();
    }

    /// <summary>
    /// 检测今年活动时间
    /// </summary>
    private void CheckOneYeayTime()
    {
        string starTime = SingletonMgr.GetDataPool().mAnniversaryTime.BeginTime;
        string endTime = SingletonMgr.GetDataPool().mAnniversaryTime.EndTime;
        DateTime mStartTime = new DateTime();
        DateTime mEndTime = new DateTime();
        DateTime.TryParse(starTime, out mStartTime);
        DateTime.TryParse(endTime, out mEndTime);
        DateTime mCurTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        if (mCurTime >= mStartTime && mCurTime <= mEndTime)
        {
            mOneYearActivity.SetActive(true);
        }
        else
        {
            mOneYearActivity.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the first mNewYearTime entry with ActivityId 1. With no such entry both bounds stay
    /// DateTime.MinValue, so the button stays hidden. The grid is repositioned only when visibility
    /// changes. Below level 15 the reminder is forced off.
    /// </summary>
    private void CheckChistmasOpen()
    {
        DateTime StartTime = new DateTime();
        DateTime EndTime = new DateTime();
        for (int i = 0; i < SingletonMgr.GetDataPool().mNewYearTime.Count; i++)
        {
            if (SingletonMgr.GetDataPool().mNewYearTime[i].ActivityId == 1)
            {
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].BeginTime, out StartTime);
                DateTime.TryParse(SingletonMgr.GetDataPool().mNewYearTime[i].EndTime, out EndTime);
                break;
            }
        }
        DateTime mCurTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        if (mCurTime <= EndTime && mCurTime >= StartTime)
        {
            if (!m_ChristmasButton.activeSelf)
            {
                m_ChristmasButton.SetActive(true);
                m_RightTopGrid.Reposition();
            }
            if (DataPool.GetInstance().PlayerInfo.Level < 15)
            {
                m_ChristmasRemind.SetActive(false);
            }
            else
            {
                m_ChristmasRemind.SetActive(CheckChristmasActivityRemind.CheckChristmasActivityMainRemind());
            }
        }
        else
        {
            if (m_ChristmasButton.activeSelf)
            {
                m_ChristmasButton.SetActive(false);
                m_RightTopGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// Card pack visibility comes from DataPool time strings: Shangshan drives C, WuTian drives B,
    /// ZhiTian drives A, and the HeroSacrifices server activity drives D. Convert.ToDateTime
    /// returns MinValue for a null string and throws for unparseable text. The grid is repositioned
    /// on every pass.
    /// </summary>
    private void CheckCardPackOpen()
    {
        DateTime m_ShangshanKimikiOpenTime = Convert.ToDateTime(SingletonMgr.GetDataPool().mShangshanKamikiOpenTime);
        DateTime m_ShangshanKimikiEndTime = Convert.ToDateTime(SingletonMgr.GetDataPool().mShangshanKamikiEndTime);
        DateTime m_WuTianKimikiOpenTime = Convert.ToDateTime(SingletonMgr.GetDataPool().mWutianKamikiOpenTime);
        DateTime m_WuTianKimikiEndTime = Convert.ToDateTime(SingletonMgr.GetDataPool().mWutianKamikiEndTime);
        DateTime m_ZhiTianKimikiOpenTime = Convert.ToDateTime(SingletonMgr.GetDataPool().mZhitianKamikiOpenTime);
        DateTime m_ZhiTianKimikiEndTime = Convert.ToDateTime(SingletonMgr.GetDataPool().mZhitianKamikiEndTime);

        DateTime mCurTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        if (mCurTime >= m_ShangshanKimikiOpenTime && mCurTime <= m_ShangshanKimikiEndTime)
        {
            m_CardpackC.SetActive(true);
        }
        else
        {
            m_CardpackC.SetActive(false);
        }
        if (mCurTime >= m_WuTianKimikiOpenTime && mCurTime <= m_WuTianKimikiEndTime)
        {
            m_CardpackB.SetActive(true);
        }
        else
        {
            m_CardpackB.SetActive(false);
        }
        if (mCurTime >= m_ZhiTianKimikiOpenTime && mCurTime <= m_ZhiTianKimikiEndTime)
        {
            m_CardpackA.SetActive(true);
        }
        else
        {
            m_CardpackA.SetActive(false);
        }

        ServerActivityTimeModule m_activity = SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.HeroSacrifices);
        if (m_activity != null && m_activity.BeginTimeL < SingletonMgr.GetHeartBeatMgr().GetServerTime() && m_activity.EndTimeL > SingletonMgr.GetHeartBeatMgr().GetServerTime())
        {
            m_CardpackD.SetActive(true);
        }
        else
        {
            m_CardpackD.SetActive(false);
        }

        m_RightTopGrid.Reposition();
    }
    /// <summary>
    /// The Chinese New Year button shows only while server time is strictly between the festival
    /// open and close times, and the grid is repositioned only when visibility changes.
    /// </summary>
    private void CheckChineseOpen()
    {
        long Cur = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        long time1 = Cur - SingletonMgr.GetDataPool().m_festivalDataMgr.m_ChineseOpenTime;
        long time2 = SingletonMgr.GetDataPool().m_festivalDataMgr.m_ChineseCloseTime - Cur;
        if (time1 > 0 && time2 > 0)
        {
            if (!m_ChineseNewYearButton.activeSelf)
            {
                m_ChineseNewYearButton.SetActive(true);
                m_RightTopGrid.Reposition();
            }
        }
        else
        {
            if (m_ChineseNewYearButton.activeSelf)
            {
                m_ChineseNewYearButton.SetActive(false);
                m_RightTopGrid.Reposition();
            }
        }
    }
    /// <summary>
    /// 检测开放无级城时间
    /// </summary>
    private void CheckNoLimitCity()
    {
        long Cur = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        long time1 = SingletonMgr.GetDataPool().m_infiniteCityDataMgr.m_NoLimitCityTime - Cur;
        if (time1 > 0)
        {
            if (m_InfiniteCityButton.activeSelf)
            {
                m_InfiniteCityButton.SetActive(false);
                m_RightTopGrid.Reposition();
            }
        }
        else
        {
            if (!m_InfiniteCityButton.activeSelf)
            {
                m_InfiniteCityButton.SetActive(true);
                m_RightTopGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// Rejects the click with a notice in config state 2 or outside the war window, and returns
    /// silently when IsJump refuses. Otherwise it saves enBuild as the return screen, opens the
    /// global-war screen without the mask fade, and records the click.
    /// </summary>
    private void OnGlobalWarClick()
    {
        if (GameConfig.GetGlobalWarFuncState() == 2)
        {
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("该功能准备中，敬请期待"));
            return;
        }

        if (!GUtil.IsJump((int)GuideOpenFunEnum.Global_war))
        {
            return;
        }
        //国战活动跳转
        if (SingletonMgr.GetHeartBeatMgr().GetServerTime() < SingletonMgr.GetDataPool().m_CountryWarOpenTime
            || SingletonMgr.GetHeartBeatMgr().GetServerTime() > SingletonMgr.GetDataPool().m_CountryWarEndTime - 7200000L)
        {
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("国战准备中，敬请期待"));
            return;
        }
        SingletonMgr.GetJumpTo().SetSaveData(EUIType.enBuild, null);
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enGlobalWar, null);
        RestApi.SendRecordStep(RestStep.ClickWorldWar);
    }

    private void ChangeToBigMap()
    {
        MaskTurnToBlack(() =>
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enWorldmap, null);
        });
        SingletonMgr.GetWeakBootUIManager().TriggerEvent((int)WeakGuideEnum.CountryWarButton);
    }

    /// <summary>
    /// Opens the leader list (argument 0) after the fade. The guide saves and weak-guide triggers
    /// run immediately, before the fade finishes. ClickLeader is recorded only while
    /// GetStepType(1070) is false.
    /// </summary>
    private void OnLeaderListClick()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Leader_list))
        {
            return;
        }

        MaskTurnToBlack(() =>
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enLeaderList, 0); //Leader列表
        });
        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.EClickLeader);
        SingletonMgr.GetWeakBootUIManager().TriggerEvent((int)WeakGuideEnum.LeaderListButtonFirstTime);
        SingletonMgr.GetWeakBootUIManager().TriggerEvent((int)WeakGuideEnum.LeaderListButton);
        SingletonMgr.GetNewMemberTriggerGuideManager().IsSaveTriggerGuide(ETriggerGuide.ELeaderAdvanced);
        if (!RestApi.GetStepType(1070))
        {
            RestApi.SendRecordStep(RestStep.ClickLeader);
        }
    }

    /// <summary>
    /// 打开Pve界面
    /// </summary>
    private void OnClickPve()
    {
        SingletonMgr.GetSoundMgr().PlayUISound("btn_enter", false);

        MaskTurnToBlack(() => //进入挑战小怪
        {
            SingletonMgr.GetWeakBootUIManager().TriggerEvent((int)WeakGuideEnum.PVEButton);
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRaidDungeons, null);
        });

        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.EPve);
        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.EPve_1);
        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.EPve_2);
    }

    /// <summary>
    /// Opens the LiZhiZhuan panel under this HUD when IsJump allows it.
    /// </summary>
    private void OnClickLiZhiZhuan()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Li_zhi_zhuan))
        {
            return;
        }
        GameObject go = UITools.InstantiateGameObject("ui/LiZhiZhuan/LiZhiZhuanUI", this.transform, true, true);
        LiZhiZhuanUIMgr mLiZhiZhuanUIMgr = go.AddComponent<LiZhiZhuanUIMgr>();
        mLiZhiZhuanUIMgr.Init();
    }

    /// <summary>
    /// Locks the button below the opening level from openfuction_lv. Unlocked, it shows a dot when
    /// finished activities outnumber claimed rewards. It then picks the first of types 1–5 not yet
    /// finished to set the icon and text, and hides the button once nothing remains and every
    /// finished activity has its reward claimed.
    /// </summary>
    private void CheckLiZhiZhuanState()
    {
        TDStruct.openfuction_lv mOpenFunction = GetOpenFunctionLv((int)GuideOpenFunEnum.Li_zhi_zhuan);
        GameObject mLockObject = GUtil.FindGameObjectInChildren("LockFunc", m_LiZhiZhuan.transform);
        if (DataPool.GetInstance().PlayerInfo.Level < mOpenFunction.level)
        {
            mLockObject.SetActive(true);
            liZhiZhuan_ZhaoMu.SetActive(false);
            SetLockIconColor(spr_LiZhiZhuan);
            SetLockIconColor(spr_LiZhiZhuanDi);

            return;
        }
        mLockObject.SetActive(false);
        SetLockIconColor(spr_LiZhiZhuan, false);
        SetLockIconColor(spr_LiZhiZhuanDi, false);

        liZhiZhuanRemind.SetActive(DataPool.GetInstance().CheckIsFinishedActivity().Count > DataPool.GetInstance().CheckIsGetReward().Count);

        int remain = 0;
        List<int> finishedAct = DataPool.GetInstance().CheckIsFinishedActivity();
        // Type 2 is skipped unless IsShowEquip is true. For example, with {1, 3} finished and
        // IsShowEquip false, 2 is skipped and 3 is already done, so remain becomes 4.
        for (int i = 1; i < 6; i++)
        {
            bool isThere = false;
            foreach (int var in finishedAct)
            {
                if (i == var)
                {
                    isThere = true;
                    break;
                }
            }
            if (!isThere)
            {
                if (i == 2 && !(IsShowEquip()))
                {
                    continue;
                }
                remain = i;
                break;
            }
        }

        // remain stays 0 when types 1–5 are all finished, or when only 2 is open and skipped. The
        // button then hides only if the finished and claimed counts match; otherwise it stays with
        // no case below applied.
        if ((0 == remain) && (DataPool.GetInstance().CheckIsFinishedActivity().Count == DataPool.GetInstance().CheckIsGetReward().Count))
        {
            m_LiZhiZhuan.gameObject.SetActive(false);
            return;
        }

        TDStruct.AspireActivity mData = GetAspireActivity(remain);
        switch (remain)
        {
            case 1:
                spr_LiZhiZhuan.spriteName = "chuyun_icon";
                lbl_LiZhiZhuan.GetComponent<TweenColor>().enabled = true;
                lbl_LiZhiZhuan.text = mData.maincity_Des;
                liZhiZhuan_ZhaoMu.SetActive(true);
                break;
            case 2:
                spr_LiZhiZhuan.spriteName = "icon_wuju";
                lbl_LiZhiZhuan.GetComponent<TweenColor>().enabled = true;
                lbl_LiZhiZhuan.text = mData.maincity_Des;
                liZhiZhuan_ZhaoMu.SetActive(false);
                break;
            case 3:
                spr_LiZhiZhuan.spriteName = "jiujing_icon";
                lbl_LiZhiZhuan.GetComponent<TweenColor>().enabled = true;
                lbl_LiZhiZhuan.text = mData.maincity_Des;
                liZhiZhuan_ZhaoMu.SetActive(true);
                break;
            case 4:
                spr_LiZhiZhuan.spriteName = "jichuan_icon";
                lbl_LiZhiZhuan.GetComponent<TweenColor>().enabled = true;
                lbl_LiZhiZhuan.text = mData.maincity_Des;
                liZhiZhuan_ZhaoMu.SetActive(true);
                break;
            // Type 5 takes its text from default_value row 159's value2 instead of the
            // AspireActivity description.
            case 5:
                spr_LiZhiZhuan.spriteName = "icon_ashi";
                lbl_LiZhiZhuan.GetComponent<TweenColor>().enabled = true;
                TDStruct.default_value mCatDefaultValue = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(159);
                lbl_LiZhiZhuan.text = mCatDefaultValue.value2;
                liZhiZhuan_ZhaoMu.SetActive(false);
                break;
        }
        spr_LiZhiZhuan.MakePixelPerfect();

        // The English build always hides the ZhaoMu marker, whatever the case above set.
        if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
            liZhiZhuan_ZhaoMu.SetActive(false);
        }
    }

    /// <summary>
    /// True only when ERare, ERecruit and EForge all appear in the finished-activity list.
    /// CheckIsFinishedActivity is called again for each of the three ids.
    /// </summary>
    private bool IsShowEquip()
    {
        int[] mMember = { (int)ELiZhiZhuan.ERare, (int)ELiZhiZhuan.ERecruit, (int)ELiZhiZhuan.EForge };
        foreach (int index in mMember)
        {
            bool isDone = false;
            foreach (int var in DataPool.GetInstance().CheckIsFinishedActivity())
            {
                if (var == index)
                {
                    isDone = true;
                }
            }
            if (!isDone)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Linear search of AspireActivity for the first row whose Type equals typeId; returns null
    /// when none matches.
    /// </summary>
    private TDStruct.AspireActivity GetAspireActivity(int typeId)
    {
        TDStruct.AspireActivity[] mAspireTDs = TDRoot.getTable("AspireActivity").GetAllStruct<TDStruct.AspireActivity>();
        foreach (TDStruct.AspireActivity var in mAspireTDs)
        {
            if (var.Type == typeId)
            {
                return var;
            }
        }
        return null;
    }

    /// <summary>
    /// Opens the shop after the fade when IsJump allows. The shop guide save and the analytics step
    /// happen at once.
    /// </summary>
    private void ClickShop()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Shop))
        {
            return;
        }
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enShop, null);
        });
        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.EShop);
        RestApi.SendRecordStep(RestStep.ClickShop);
    }

    private void ClickMail()
    {
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enMail, null);
        });
    }

    /// <summary>
    /// The settings panel is loaded by the SDK-specific layer.
    /// </summary>
    private void ClickSetting()
    {
        FrameUtil.GetSDKSpecialBase().LoadSettingPanel();
    }

    /// <summary>
    /// Only shows a popup; the arms drill button opens nothing else.
    /// </summary>
    private void ClickArmsDrill()
    {
        SingletonMgr.GetPop().PopWindow(transform, MultiLanguageUtil.ConvertLanguage("敬请期待!"));
    }

    /// <summary>
    /// HideUI and ShowUI toggle only the rightbottom group, not the rest of the HUD.
    /// </summary>
    public void HideUI()
    {
        m_Rightbottom.SetActive(false);
    }

    public void ShowUI()
    {
        m_Rightbottom.SetActive(true);
    }
    private void OnRewardClick()
    {
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enReward, null);
        });
        SingletonMgr.GetNewMemberGuideManager().IsSaveGuide(EGuide.EReward);
        RestApi.SendRecordStep(RestStep.ClickReward);
    }

    /// <summary>
    /// The first-click flag and the recharge page data are set inside the callback, so they apply
    /// only once the fade to black completes.
    /// </summary>
    private void OnRechargeClick()
    {
        MaskTurnToBlack(delegate
        {
            DataPool.GetInstance().PlayerInfo.isFirstClickRecharge = true;
            JumpVIPData mData = new JumpVIPData();
            mData.CurrentPanel = VIPUIManager.EVIP.ERecharge;
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRecharge, mData);
        });
    }

    private void OnRetinueClick()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Retinue))
        {
            return;
        }

        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetWeakBootUIManager().TriggerEvent((int)WeakGuideEnum.RetinueButton);
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRetinue, null);
        });
    }

    /// <summary>
    /// Rejects the click in config state 2, when IsJump refuses, and in weeks without a current
    /// battle or a Monday carry-over. It uses the same week rule as CheckFamilyWarState before
    /// opening the family-war screen.
    /// </summary>
    private void OnFamilyWarClick()
    {
        if (GameConfig.GetFamilyWarFuncState() == 2)
        {
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("该功能准备中，敬请期待"));
            return;
        }

        if (!GUtil.IsJump((int)GuideOpenFunEnum.Family_war))
        {
            return;
        }

        System.DateTime mTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        System.Globalization.GregorianCalendar mCalendar = new System.Globalization.GregorianCalendar();
        int week = mCalendar.GetWeekOfYear(mTime, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

        bool curBattle = false;
        bool preBattle = false;
        TDStruct.familywar[] mFamilyWarInfo = TDRoot.getTable("familywar").GetAllStruct<TDStruct.familywar>();
        for (int i = 0; i < mFamilyWarInfo.Length; i++)
        {
            if (mFamilyWarInfo[i].WarID == week)
            {
                curBattle = true;
                break;
            }
            else if (mFamilyWarInfo[i].WarID == week - 1)
            {
                preBattle = true;
            }
        }

        if (mTime.DayOfWeek != DayOfWeek.Monday)
        {
            preBattle = false;
        }

        if (!curBattle && !preBattle)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("休息中，暂时无法参加战斗！") });
            return;
        }

        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enFamilyWar, null);
        });
        RestApi.SendRecordStep(RestStep.ClickFamilyWar);
    }

    /// <summary>
    /// Below level 15 only a prompt appears. From level 15 the Christmas panel opens under UIRoot.
    /// </summary>
    private void OnChristmasClick()
    {
        if (DataPool.GetInstance().PlayerInfo.Level < 15)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("该功能15级后开启") });
            return;
        }
        GameObject go = UITools.InstantiateGameObject("ui/ChristmasActivities/ChristmasActivityMainUI", GameObject.Find("UIRoot").transform, true, true);
        ChristmasActivityMainUIMgr mChristmasActivityUI = go.AddComponent<ChristmasActivityMainUIMgr>();
        mChristmasActivityUI.Init();
    }

    private void OnChineseNewYearClick()
    {
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enChineseNewYear, null);
        });
    }

    /// <summary>
    /// The card type is stored in DataPool before the fade, so the opened card pack screen can read
    /// which pack was chosen; packs B, C and D below follow the same pattern.
    /// </summary>
    private void OnCardPackA()
    {
        DataPool.GetInstance().mCardType = CardType.ECardA;
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enCardpackA, null);
        });
    }
    private void OnCardPackB()
    {
        DataPool.GetInstance().mCardType = CardType.ECardB;
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enCardpackB, null);
        });
    }

    private void OnCardPackC()
    {
        DataPool.GetInstance().mCardType = CardType.ECardC;
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enCardpackC, null);
        });
    }

    private void OnCardPackD()
    {
        DataPool.GetInstance().mCardType = CardType.ECardD;
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enCardpackD, null);
        });
    }

    /// <summary>
    /// Opens the operating-activity screen directly, without the mask fade.
    /// </summary>
    private void NewActivityButton()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enOperatingActivity, null);
    }

    /// <summary>
    /// 设置阵型
    /// </summary>
    private void ClickSetFormation()
    {
        ShowEmbattleEvent mData = new ShowEmbattleEvent(EFormationType.enAttack, EFromType.enMain);
        MaskTurnToBlack(() => //进入阵型
           {
               SingletonMgr.GetJumpTo().ActivateUI(EUIType.enEmbattle, mData);
           });

        SingletonMgr.GetWeakBootUIManager().TriggerEvent((int)WeakGuideEnum.SetFormationButton);
    }

    /// <summary>
    /// Opens the activity screen and fires its weak-guide event after the fade; the analytics step
    /// is recorded at once.
    /// </summary>
    private void ClickActivity()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Activity))
        {
            return;
        }
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enActivity, null);
            SingletonMgr.GetWeakBootUIManager().TriggerEvent((int)WeakGuideEnum.ActivityButton);
        });
        RestApi.SendRecordStep(RestStep.ClickActivity);
    }

    private void OnOtakuChatButtonClick()
    {
        Debug.Log("OnOtakuChatButtonClick");
    }
    #endregion

    /// <summary>
    /// Shows the background object, forces every registered UIAnchor to update, then moves the
    /// background to (−10000, −10000) and this HUD to (10000, 10000). It broadcasts false on
    /// OnBuildBackgroundShowChange and disables the build module's main camera if the module
    /// exists.
    /// </summary>
    public void ShowBackground()
    {
        if (IsBackgroundShow)
        {
            return;
        }
        IsBackgroundShow = true;
        m_background_go.SetActive(true);
        for (int i = 0; i < UIAnchor.m_anchorList.Count; i++)
        {
            UIAnchor.m_anchorList[i].Update();
        }
        m_background_go.transform.localPosition = new Vector3(-10000, -10000, 0);
        this.transform.localPosition = new Vector3(10000, 10000, 0);

        SingletonMgr.GetEventMgr().DispatchEvent((int)EventIDEnum.OnBuildBackgroundShowChange, false);
        ModuleBuild mBulid = SingletonMgr.GetModuleMgr().GetModuleBuild();
        if (mBulid != null)
        {
            mBulid.m_mainCamera.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reverses ShowBackground: hides the background, puts both objects back at the origin, updates
    /// anchors after the move, broadcasts true and re-enables the build camera. It has no guard, so
    /// repeated calls repeat the work.
    /// </summary>
    public void HidenBackground()
    {
        Debug.Log("HidenBackground ");
        IsBackgroundShow = false;
        m_background_go.SetActive(false);
        m_background_go.transform.localPosition = Vector3.zero;
        this.transform.localPosition = Vector3.zero;
        for (int i = 0; i < UIAnchor.m_anchorList.Count; i++)
        {
            UIAnchor.m_anchorList[i].Update();
        }
        SingletonMgr.GetEventMgr().DispatchEvent((int)EventIDEnum.OnBuildBackgroundShowChange, true);
        ModuleBuild mBulid = SingletonMgr.GetModuleMgr().GetModuleBuild();
        mBulid.m_mainCamera.gameObject.SetActive(true);
    }

    /// <summary>
    /// Called from outside to request a weak-guide refresh two frames later through Update; a
    /// repeat call restarts the count.
    /// </summary>
    public void SetRefreshWeakGuide()
    {
        m_delayWeakGuideRefresh = true;
        m_delayWeakGuideFrameCount = 0;
    }

    /// <summary>
    /// Requests the trigger-guide check and the operating-activity init two frames later through
    /// Update.
    /// </summary>
    public void SetRefreshTriggerForceGuide()
    {
        m_delayTriggerFroceGuide = true;
        m_delayTraggerForceGuideFrameCount = 0;
    }

    /// <summary>
    /// Applies lock states. A locked function shows its LockFunc child and greys its icons with
    /// SetLockIconColor; an open one hides LockFunc and restores white. Christmas uses player level
    /// 15 instead of a function id, and the global arena toggles only its lock object. It runs from
    /// InitRely and from the OpenNewFunctionInTime event.
    /// </summary>
    private void OnIsOpenNewFuncCallback(int id, object value)
    {
        #region OnIsOpenNewFuncCallback

        GameObject mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_ActivityButton.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Activity))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_Activity);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_Activity, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_leaderList.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Leader_list))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_Leader);
            SetLockIconColor(spr_LeaderDi);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_Leader, false);
            SetLockIconColor(spr_LeaderDi, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_campaignButton.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Global_war))
        {
            mLockObj.SetActive(true);
            UISprite mSprite = GUtil.FindGameObjectInChildren("campaignSprite", m_campaignButton.transform).GetComponent<UISprite>();
            SetLockIconColor(mSprite);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(GUtil.FindGameObjectInChildren("campaignSprite", m_campaignButton.transform).GetComponent<UISprite>(), false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_ShopButton.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Shop))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_Shop);
            SetLockIconColor(spr_ShopDi);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_Shop, false);
            SetLockIconColor(spr_ShopDi, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_EquipmentBtn.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Equipment))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_Equipment);
            SetLockIconColor(spr_EquipmentDi);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_Equipment, false);
            SetLockIconColor(spr_EquipmentDi, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_TrainingBtn.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Training))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_TrainingGround);
            SetLockIconColor(spr_TrainingGroundDi);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_TrainingGround, false);
            SetLockIconColor(spr_TrainingGroundDi, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_ArenaBtn.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Arena))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_Arena);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_Arena, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_RetinueButton.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Retinue))
        {
            mLockObj.SetActive(true);

            SetLockIconColor(spr_Retinue);
            SetLockIconColor(spr_RetinueDi);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_Retinue, false);
            SetLockIconColor(spr_RetinueDi, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_FamilyWarButton.transform);
        UISprite mFamilySprite = GUtil.FindGameObjectInChildren("familyWarSprite", m_FamilyWarButton.transform).GetComponent<UISprite>();
        UILabel mFamilyLabel = GUtil.FindGameObjectInChildren("familyWarLabel", m_FamilyWarButton.transform).GetComponent<UILabel>();
        // The family-war label gets its enabled colour only when the function is open; a locked
        // state only greys the sprite.
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Family_war))
        {
            SetLockIconColor(mFamilySprite);
            mLockObj.SetActive(true);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(mFamilySprite, false);
            mFamilyLabel.color = new Color(1f, 1f, 225 / 255f, 1f);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_ChristmasButton.transform);
        if (DataPool.GetInstance().PlayerInfo.Level < 15)
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_Christmas);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_Christmas, false);
        }


        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_InfiniteCityButton.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Infinite_city))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_InfiniteCity);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_InfiniteCity, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", m_RankBtn.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Rank_list))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(spr_RankingList);
            SetLockIconColor(spr_RankingListDi);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(spr_RankingList, false);
            SetLockIconColor(spr_RankingListDi, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", mGhostMonster.transform);
        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Ghost_monster))
        {
            mLockObj.SetActive(true);
            SetLockIconColor(mGhostMosnter_Spr);
            SetLockIconColor(mGhostMosnterDi);
        }
        else
        {
            mLockObj.SetActive(false);
            SetLockIconColor(mGhostMosnter_Spr, false);
            SetLockIconColor(mGhostMosnterDi, false);
        }

        mLockObj = GUtil.FindGameObjectInChildren("LockFunc", mGlobalArena.transform);

        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Global_arena))
        {
            mLockObj.SetActive(true);
        }
        else
        {
            mLockObj.SetActive(false);
        }
        #endregion
    }

    /// <summary>
    /// Needs IsJump to allow the equipment function and building 10 to have a non-zero level. A
    /// level of 0 shows a prompt instead.
    /// </summary>
    private void ClickEquipment()
    {
        Msg.BuildingInfo mBuildingInfo = SingletonMgr.GetDataPool().m_buildDataMgr.GetMsgBuildingInfo(10);
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Equipment))
        {
            return;
        }

        if (GUtil.IsJump((int)GuideOpenFunEnum.Equipment) && mBuildingInfo.Level != 0)
        {
            MaskTurnToBlack(delegate
            {
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enEquip, null);
            });
        }
        else if (mBuildingInfo.Level == 0)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("没有铁匠铺建筑") });
        }
    }

    /// <summary>
    /// Same rule as ClickEquipment, using building 9 and the parade ground screen.
    /// </summary>
    private void ClickTraining()
    {
        Msg.BuildingInfo mBuildingInfo = SingletonMgr.GetDataPool().m_buildDataMgr.GetMsgBuildingInfo(9);
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Training))
        {
            return;
        }

        if (GUtil.IsJump((int)GuideOpenFunEnum.Training) && mBuildingInfo.Level != 0)
        {
            MaskTurnToBlack(delegate
            {
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enParadeGround, null);
            });
        }
        else if (mBuildingInfo.Level == 0)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("没有练兵场建筑") });
        }
    }

    /// <summary>
    /// The arena trigger guide is saved inside the fade callback, after the arena screen has been
    /// activated.
    /// </summary>
    private void ClickArena()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Arena))
        {
            return;
        }

        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enArena, null);
            SingletonMgr.GetNewMemberTriggerGuideManager().IsSaveTriggerGuide(ETriggerGuide.EArena);
        });
        RestApi.SendRecordStep(RestStep.ClickArena);
    }

    private void ClickRank()
    {
        if (!GUtil.IsJump((int)GuideOpenFunEnum.Rank_list))
        {
            return;
        }

        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRankingList, null);
        });


        RestApi.SendRecordStep(RestStep.ClickRank);
    }

    private void ClickFriend()
    {
        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enFriends, null);
        });
    }


    /// <summary>
    /// Refuses in config state 2, and while m_OpenLeagueTime is still at or after server time. It
    /// also refuses when the player has a league id but no league data arrived. Players without a
    /// league get the not-joined screen; members get the league screen with mLeagueType set to
    /// Build.
    /// </summary>
    private void ClickLeague()
    {
        if (GameConfig.GetLeagueFuncState() == 2)
        {
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("该功能准备中，敬请期待"));
            return;
        }

        if (DataPool.GetInstance().m_leagueDataMgr.m_OpenLeagueTime >= SingletonMgr.GetHeartBeatMgr().GetServerTime())
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("敬请期待!") });
            return;
        }

        if (DataPool.GetInstance().m_leagueDataMgr.m_PlayerLeagueInfo != null
            && DataPool.GetInstance().m_leagueDataMgr.m_PlayerLeagueInfo.LeagueId != 0
            && DataPool.GetInstance().m_leagueDataMgr.m_LeagueInfo == null)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("服务器没有联盟数据") });
            return;
        }
        MaskTurnToBlack(delegate
        {
            if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo == null || SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.LeagueId == 0)
            {
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enNotJoinLeague, null);
            }
            else
            {
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enLeague, null);
                SingletonMgr.GetDataPool().mLeagueType = LeagueType.Build;
            }
        });
    }
    private void GetLeagueListCallback(int id, object value)
    {
        Msg.LeagueListS2C data = value as Msg.LeagueListS2C;

        MaskTurnToBlack(delegate
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enLeague, data.Leagues);
        });
    }

    /// <summary>
    /// Opens the spirit-animal embattle screen after the fade only when IsJump allows it.
    /// </summary>
    private void OnGhMonsterClick()
    {
        if (GUtil.IsJump((int)GuideOpenFunEnum.Ghost_monster))
        {
            MaskTurnToBlack(delegate
            {
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enSpiritAniamlEmBattle, null);
            });
        }
    }

    private void OnHuanShopClick()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRuins, null);
    }

    /// <summary>
    /// Shows the mask and fades its alpha from 0 to 1 over 0.2 s. When opaque, it starts the fade
    /// back out, runs the callback and removes this tween, so the target screen opens while the
    /// screen is fully covered.
    /// </summary>
    private void MaskTurnToBlack(ShowUIMoveEffectCallvback dele)
    {
        m_Mask_spr.gameObject.SetActive(true);
        TweenAlpha Ta = UITools.AddTweenAlphaCompent(m_Mask_spr.gameObject, 0f, 1f, 0.2f, UITweener.Style.Once);
        Ta.SetOnFinished(delegate
        {
            MaskTurnToWhite();
            if (dele != null)
            {
                dele();
            }
            Destroy(Ta);
           
        });
        Ta.PlayForward();
    }

    /// <summary>
    /// Fades the mask from opaque to transparent over 0.3 s and removes the tween when done; the
    /// mask object stays active at zero alpha.
    /// </summary>
    public void MaskTurnToWhite(bool IsIn = false)
    {
        TweenAlpha Ta = UITools.AddTweenAlphaCompent(m_Mask_spr.gameObject, 1f, 0f, 0.3f, UITweener.Style.Once);
        Ta.SetOnFinished(delegate
        {
            if (IsIn)
            {
                Ta.delay = 0.3f;
            }
            else
            {
                Ta.delay = 0.2f;
            }
           
            Destroy(Ta);
        });
        Ta.PlayForward();
    }

    public void LoadUIEffectCallBack(string url, System.Object value, E_Resource_ErrorCode result, string message, System.Object param)
    {
        if (result == E_Resource_ErrorCode.None)
        {

            GameObject fx1 = value as GameObject;
            GameObject newGO = UITools.InstantiateGameObject(fx1, GameObject.Find("UIRoot").transform, true, true);
            newGO.layer = 8;
            List<GameObject> mall = GUtil.GetAllChildRecursiveNew(newGO.transform);

            foreach (GameObject g in mall)
            {
                g.layer = 8;
            }

            newGO.transform.parent = m_RechargeButton.transform;
            newGO.transform.localPosition = Vector3.zero;
            newGO.transform.localScale = Vector3.one;
        }
        else
        {
            Debug.LogError("LoadUICallBack error " + result);
        }
    }
    /// <summary>
    /// Resource callback for button effects. On success it instantiates the loaded object under
    /// UIRoot and puts it and every descendant from GetAllChildRecursiveNew on layer 8. It then
    /// reparents the copy to the GameObject passed as param, at zero local position and unit scale.
    /// Failures are only logged.
    /// </summary>
    public void LoadUIEffectCallBack1(string url, System.Object value, E_Resource_ErrorCode result, string message, System.Object param)
    {
        if (result == E_Resource_ErrorCode.None)
        {

            GameObject fx1 = value as GameObject;
            GameObject newGO = UITools.InstantiateGameObject(fx1, GameObject.Find("UIRoot").transform, true, true);
            newGO.layer = 8;
            List<GameObject> mall = GUtil.GetAllChildRecursiveNew(newGO.transform);

            foreach (GameObject g in mall)
            {
                g.layer = 8;
            }
            GameObject mBtnGo = param as GameObject;

            newGO.transform.parent = mBtnGo.transform;
            newGO.transform.localPosition = Vector3.zero;
            newGO.transform.localScale = Vector3.one;
        }
        else
        {
            Debug.LogError("LoadUICallBack error " + result);
        }
    }

    /// <summary>
    /// Opens the infinite city after the fade only when IsJump allows it.
    /// </summary>
    private void OnClickInfiniteCity()
    {
        if (GUtil.IsJump((int)GuideOpenFunEnum.Infinite_city))
        {
            MaskTurnToBlack(delegate
            {
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enInfiniteCity, null);
            });
        }
    }

    /// <summary>
    /// IsCanEnterBag decides entry and, when it refuses, fills mStr with the text shown in the
    /// reminder popup.
    /// </summary>
    private void OnBagClick()
    {
        string mStr = null;
        if (DonjonUIControl.IsCanEnterBag(ref mStr))
        {
            MaskTurnToBlack(delegate
            {
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBag, null);
            });
        }
        else
        {
            SingletonMgr.GetPop().PopReminderUnderUIRoot(mStr);
        }
    }

    /// <summary>
    /// Opens the URL stored in default_value row 20007's value2.
    /// </summary>
    private void OnLoboClick()
    {
        TDStruct.default_value vlobe = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20007);
        Application.OpenURL(vlobe.value2);
    }
    /// <summary>
    /// Sends the share message with an empty body, then opens the same URL as the Lobi button.
    /// </summary>
    private void OnFaceBookClick()
    {
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        SingletonMgr.GetClient().SendMessage((int)ProtoID.C2S_SHARE_FACEBOOK, ms);
        TDStruct.default_value vlobe = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20007);
        Application.OpenURL(vlobe.value2);
    }

    private void OnADSClick()
    {
        SingletonMgr.GetPop().PopFreeStrenth();
    }

    /// <summary>
    /// Opens the player overview panel under this HUD.
    /// </summary>
    private void OnPlayerInfoClick()
    {
        GameObject go = UITools.InstantiateGameObject("ui/build/MainPandectUI", this.transform, true, true);
        go.AddComponent<MainPandectUIMgr>().Init();
    }

    private void OnLogClick()
    {
        Debug.Log("OnLogClick");
        GameObject go = UITools.InstantiateGameObject("ui/build/logPanel", this.transform, true, true);
        LogPanel mLogPanel = go.AddComponent<LogPanel>();
    }

    /// <summary>
    /// Writes today's seven-gods id and today's 23:59:59 end time into DataPool on every pass;
    /// OnSevenGodsCallback later reads the id. An id of 0 leaves the button and reminder as they
    /// were.
    /// </summary>
    private void CheckSevenGodsActivity()
    {
        SingletonMgr.GetDataPool().mSevenGodsId = SingletonMgr.GetDataPool().GetTodaySevenGodsId();

        System.DateTime mTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());

        SingletonMgr.GetDataPool().mSevenGodsTime = TimeUtil.GetToday235959(mTime.Year, mTime.Month, mTime.Day);
        if (SingletonMgr.GetDataPool().mSevenGodsId != 0)
        {
            // The button shows only during the TreasureShip seven-gods activity, labelled with
            // that god's name from the SevenGods table.
            if (TreasureShip.IsInSevenGodsActivity())
            {
                mSevenGods.SetActive(true);
                TDStruct.SevenGods mData = TDRoot.getTable("SevenGods").GetStruct<TDStruct.SevenGods>(SingletonMgr.GetDataPool().mSevenGodsId);
                lbl_SevenGods.text = MultiLanguageUtil.ConvertLanguage("七福神：") + mData.GodsName;
            }
            else
            {
                mSevenGods.SetActive(false);
            }
            TDStruct.SevenGods mSevenGodsId = TDRoot.getTable("SevenGods").GetStruct<TDStruct.SevenGods>(SingletonMgr.GetDataPool().mSevenGodsId);
            // The reminder shows once Schedule reaches param1[2] of today's SevenGods row and the
            // reward has not been taken.
            if (SingletonMgr.GetDataPool().m_OpenSevenGodsInfo.Schedule >= mSevenGodsId.param1[2] && SingletonMgr.GetDataPool().m_OpenSevenGodsInfo.IsRewardGet == false)
            {
                SevenGodsRemind.SetActive(true);
            }
            else
            {
                SevenGodsRemind.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Sends the seven-gods info request with an empty body; OnSevenGodsCallback handles the
    /// OpenSevenGodsInfo event that opens the panel.
    /// </summary>
    private void OnSevenGodsClick()
    {
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        SingletonMgr.GetHttpClient().SendMessage((int)ProtoID.C2S_SEVEN_GODS_INFO, ms);
    }

    /// <summary>
    /// FunctionId详细功能Id
    /// </summary>
    /// <param name="functionId"></param>
    /// <returns></returns>
    private TDStruct.openfuction_lv GetOpenFunctionLv(int functionId)
    {
        TDStruct.openfuction_lv[] mOpenFunctionTDs = TDRoot.getTable("openfuction_lv").GetAllStruct<TDStruct.openfuction_lv>();
        TDStruct.openfuction_lv mOpenFunctionTD = null;
        foreach (var openFunctionLv in mOpenFunctionTDs)
        {
            if (openFunctionLv.fuction == functionId)
            {
                mOpenFunctionTD = openFunctionLv;
                break;
            }
        }
        return mOpenFunctionTD;
    }
    /// <summary>
    /// Builds a match list from the attack formation: each entry carries the formation position
    /// ratios, the main-leader flag and that leader's info. The list is passed to the A* battle
    /// helper's net-PVP match test.
    /// </summary>
    private void ClickNetPvp()
    {
        List<LeaderMatchInfo> leaderMatchList = new List<LeaderMatchInfo>();
        foreach (Msg.Formation formation in DataPool.GetInstance().m_formationDataMgr.AtkFormation)
        {
            LeaderMatchInfo matchInfo = new LeaderMatchInfo();
            matchInfo.ratioX = formation.PositionX;
            matchInfo.ratioY = formation.PositionY;
            matchInfo.isBigHome = formation.IsMainLeader;
            matchInfo.leaderInfo = DataPool.GetInstance().m_leaderDataMgr.GetMsgLeaderInfo(formation.LeaderId);
            leaderMatchList.Add(matchInfo);
        }
        SingletonMgr.GetAstarBattleHelper().NetPvpMatchTest(leaderMatchList);
    }

    /// <summary>
    /// Without league or league-war info, the method returns and leaves the reminder as it was.
    /// With war State 1, the reminder and countdown stay visible until StartTime plus
    /// ActivityContinuedTime minutes. Any other state hides them.
    /// </summary>
    private void CalcLeaguePVEOpen()
    {
        if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo == null ||
               SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueWarInfo == null)
        {
            return;
        }

        if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueWarInfo.State == 1)
        {
            //活动开启状态
            long StartTime = SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueWarInfo.StartTime;
            long curTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();

            TDStruct.LeagueActivity mCatDefaultValue = TDRoot.getTable("LeagueActivity").GetStruct<TDStruct.LeagueActivity>(1);
            // Minutes to milliseconds. For example, 30 minutes gives 1,800,000 ms, so a war
            // started at T and checked at T + 600,000 shows 1,200,000 ms left.
            long ContinueTime = mCatDefaultValue.ActivityContinuedTime * 60 * 1000;
            long EndTime = StartTime + ContinueTime;

            if (curTime < EndTime)
            {
                string summinCount = TimeUtil.CoverntSpanToStr(EndTime - curTime);

                if (!m_LeaguePVEReminder.activeSelf)
                {
                    m_LeaguePVEReminder.SetActive(true);
                }

                m_LeaguePVETime_lbl.text = summinCount;
            }
            else
            {
                if (m_LeaguePVEReminder.activeSelf)
                {
                    m_LeaguePVEReminder.SetActive(false);
                }
            }
        }
        else
        {
            m_LeaguePVEReminder.SetActive(false);
        }
    }
    /// <summary>
    /// Requests an effect asset for the background; the callback places it under backgound_pic.
    /// </summary>
    public void SetyunEffect(string mEff)
    {
        string UIEffect = LocationHelper.GetLoadFileURL(mEff);
        FrameUtil.GetResRoot().AddRequestCheckCallback(UIEffect, "ab", LoadUIEffectyunCallBack, this.gameObject, null);
    }
    /// <summary>
    /// On success it instantiates the effect and raises its render queue against the
    /// backgound_pic/Sprite widget. It then sets layer 8 on it and its descendants and parents it
    /// under backgound_pic at zero local position and scale 320. Failures are only logged.
    /// </summary>
    public void LoadUIEffectyunCallBack(string url, System.Object value, E_Resource_ErrorCode result, string message, System.Object param)
    {
        if (result == E_Resource_ErrorCode.None)
        {

            GameObject fx1 = value as GameObject;
            GameObject newGO = UITools.InstantiateGameObject(fx1, GameObject.Find("UIRoot").transform, true, true);
            UITools.ChangeUIEffectRenderQueueByMax((this.gameObject.transform.FindChild("backgound_pic/Sprite")).GetComponent<UIWidget>(), newGO);
            newGO.layer = 8;
            List<GameObject> mall = GUtil.GetAllChildRecursiveNew(newGO.transform);

            foreach (GameObject g in mall)
            {
                g.layer = 8;
            }

            newGO.transform.parent = (this.gameObject.transform.FindChild("backgound_pic")).transform;
            newGO.transform.localPosition = Vector3.zero;
            newGO.transform.localScale = new Vector3(320, 320, 320);

        }
        else
        {
            Debug.LogError("LoadUICallBack error " + result);
        }
    }

    /// <summary>
    /// 按钮锁定时候设置其图标的色彩
    /// </summary>
    /// <param name="sprLock"></param>
    private void SetLockIconColor(UISprite sprLock, bool isLock = true)
    {
        if (isLock)
        {
            sprLock.color = new Color(0.5019608f, 0.5019608f, 0.5019608f, 1f);
        }
        else
        {
            sprLock.color = Color.white;
        }
    }

    /// <summary>
    /// Returns until the global-war data has finished initialising. Outside the open war window it
    /// hides the campaign notice. With no war info yet it shows the notice only while the
    /// first-enter reward is untaken. Otherwise it keeps the "idle" and "atkMe" team bars in step
    /// with the player's formations and incoming attacks.
    /// </summary>
    private void InitFormationMoving()
    {
        if (!SingletonMgr.GetDataPool().m_globalWarDataMgr.IsInitEnd())
        {
            return;
        }

        if (!GUtil.IsOpenFunc((int)GuideOpenFunEnum.Global_war)
            || GameConfig.globalWarFuncState != 3
            || SingletonMgr.GetHeartBeatMgr().GetServerTime() < SingletonMgr.GetDataPool().m_CountryWarOpenTime
            || SingletonMgr.GetHeartBeatMgr().GetServerTime() > SingletonMgr.GetDataPool().m_CountryWarEndTime - 7200000L)
        {
            //代表国战未开启            
            CampaignNotice.SetActive(false);
            return;
        }
        //没有国战信息
        else if (!SingletonMgr.GetDataPool().m_globalWarDataMgr.IsHasGlobalWarInfo())
        {
            if (!SingletonMgr.GetDataPool().PlayerInfo.m_IsTakeFirstEnterCountryWarReward && GUtil.IsOpenFunc((int)GuideOpenFunEnum.Global_war)
                && GameConfig.globalWarFuncState == 3)
            {
                CampaignNotice.SetActive(true);
            }
            return;
        }
        //国战功能开启
        else
        {
            CampaignNotice.SetActive(false);
            bool idle = false;
            bool atkMe = false;
            if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetFormationDataMgr() != null)
            {
                // idle becomes true at the first own formation that IsReturnEnd reports and that
                // is in march state.
                foreach (GlobalWarFormationWrapper simpleFormation in SingletonMgr.GetDataPool().m_globalWarDataMgr.GetFormationDataMgr().GetSelfFormationList())
                {
                    if (GlobalWarFormationWrapper.IsReturnEnd(simpleFormation.m_formationMsg))
                    {
                        if (simpleFormation.IsMarchState() && !idle)
                        {
                            idle = true;
                            break;
                        }
                    }
                }
            }

            // Attacks from the player's own uid are skipped; any other entry sets atkMe.
            foreach (Msg.CountryWarAtkMeInfoPojo atkMeFormation in SingletonMgr.GetDataPool().m_globalWarDataMgr.GetInfoHelper().GetAtkSelfFormationList())
            {
                if (atkMeFormation.SimplerFormation.Uid == SingletonMgr.GetDataPool().PlayerInfo.Uid)
                {
                    continue;
                }
                if (!atkMe)
                {
                    atkMe = true;
                }
            }

            // On a change to true, any stale bar with the same name is destroyed before a new one
            // is made. Bars are named "idle" and "atkMe" so later passes can find them by child
            // name.
            if (idle != tempIdle && idle)
            {
                GameObject idleTeamBar = GUtil.FindGameObjectInChildren("idle", m_MoveTeamBarGrid.transform);
                if (idleTeamBar != null)
                {
                    Destroy(idleTeamBar);
                }

                GameObject mGameObject = UITools.InstantiateGameObject("ui/GlobalWar/MainUI/moveTeamBarMain", m_MoveTeamBarGrid.transform, true, true);
                UISprite state = GUtil.FindGameObjectInChildren("state", mGameObject.transform).GetComponent<UISprite>();
                state.spriteName = "dengdai";
                UILabel content = GUtil.FindGameObjectInChildren("lbl_Team", mGameObject.transform).GetComponent<UILabel>();
                content.text = MultiLanguageUtil.ConvertLanguage("当前有可开战部队");

                mGameObject.name = "idle";

            }
            if (idle != tempIdle && !idle)
            {
                GameObject idleTeamBar = GUtil.FindGameObjectInChildren("idle", m_MoveTeamBarGrid.transform);
                if (idleTeamBar != null)
                {
                    Destroy(idleTeamBar);
                }
            }

            if (atkMe != tempAtkMe && atkMe)
            {
                GameObject atkTeamBar = GUtil.FindGameObjectInChildren("atkMe", m_MoveTeamBarGrid.transform);
                if (atkTeamBar != null)
                {
                    Destroy(atkTeamBar);
                }
                GameObject mGameObject = UITools.InstantiateGameObject("ui/GlobalWar/MainUI/moveTeamBarMain", m_MoveTeamBarGrid.transform, true, true);
                UISprite state = GUtil.FindGameObjectInChildren("state", mGameObject.transform).GetComponent<UISprite>();
                state.spriteName = "diren";
                UILabel content = GUtil.FindGameObjectInChildren("lbl_Team", mGameObject.transform).GetComponent<UILabel>();
                content.text = MultiLanguageUtil.ConvertLanguage("有敌人进攻我方地块");
                mGameObject.name = "atkMe";

            }
            if (atkMe != tempAtkMe && !atkMe)
            {
                GameObject idleTeamBar = GUtil.FindGameObjectInChildren("atkMe", m_MoveTeamBarGrid.transform);
                if (idleTeamBar != null)
                {
                    Destroy(idleTeamBar);
                }
            }

            // The grid is repositioned on every pass of this branch. The current flags are stored
            // so the next pass creates or destroys bars only on a change.
            m_MoveTeamBarGrid.GetComponent<UIGrid>().Reposition();
            tempIdle = idle;
            tempAtkMe = atkMe;
        }


    }

    /// <summary>
    /// Refreshes the new-activity icon when the special activity type changes; the null check
    /// covers calls made before InitRightTopArea assigned the button.
    /// </summary>
    private void OnSpecialActivityTypeChange(int id, object value)
    {
        if (m_NewActivityButton != null)
        {
            GUtil.FindGameObjectInChildren("Sprite", m_NewActivityButton.transform).GetComponent<UISprite>().spriteName = SingletonMgr.GetDataPool().m_activityDataMgr.GetActivitySpriteName(ActivitySpriteEnum.Build_Activity);
        }
    }

    /// <summary>
    /// Clicking the server clock shows the world-time help popup.
    /// </summary>
    private void OnTimeHelp()
    {
        SingletonMgr.GetPop().PopHelp(PopHelpEnum.enWorldTime);
    }
}
