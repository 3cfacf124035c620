/*
 * Runs a timed hero-draw panel tied to the AnniversarySacrifices server activity. Awake finds the
 * widgets, and the opener must then call Init with a swear type; Init reads config tables to pick
 * the single and ten-draw rows, show their costs, the luck counter and the reward boxes. A draw
 * click goes through IsCanBuy, an optional confirm popup, ConfirmSupplicate, an effect load and a
 * delayed SendMessage to the server. Three server replies registered in Start write their results
 * into the shared DataPool and redraw through Init or InitBoxData. Update closes the panel once
 * server time passes the activity end, and OnDestroy removes the listeners and clears the DataPool
 * flag that Init sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Msg;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// Implements IJumper so the jump system can tear the panel down through CallWhenJump when another
/// UI is opened.
/// </summary>
public class HeroSacrificeUIManager : CMonoBehaviour , IJumper 
{
	/// <summary>
	/// Prefab path of the draw-result card shown in OnSwearHeroCallBack. LoadEffect declares a
	/// local with the same name, so that method never reads or changes this field.
	/// </summary>
	private string path = "ui/ShopUI/SupplicationCardUI";
	private List<TDStruct.KamikiBox_Sacrifice> mCurKamikiBox = new List<TDStruct.KamikiBox_Sacrifice>();
	/// <summary>
	/// Divisor that splits a swear_type_Sacrifice type into swear type and draw count. For example,
	/// 30010 / 10000 gives swear type 3, and 30010 % 10000 gives 10.
	/// </summary>
	private const int mBeishu = 10000;
	/// <summary>
	/// Starts at 1 so the first Update after Init runs the end-time check and the countdown at
	/// once, instead of a second later.
	/// </summary>
	private float timer = 1f;
	/// <summary>
	/// Item controllers created in SetBoxInfo when mGrid is first filled, and reused by position on
	/// later refreshes.
	/// </summary>
	private List<ChineseNewYearBoxItem> BoxItem = new List<ChineseNewYearBoxItem>();
	private Transform m_Trans;
	private GameObject btn_BackBtn;
    private UILabel lbl_Once;
    private UILabel lbl_Ten;
    private GameObject btn_Once;
    private GameObject btn_Ten;
    private UISprite spr_Once;
    private UISprite spr_OnceQuality;
    private UISprite spr_Ten;
    private UISprite spr_TenQuality;
	/// <summary>
	/// Single-draw row, chosen in Init as the row whose type has remainder 1.
	/// </summary>
	private TDStruct.swear_type_Sacrifice TDswear_type_1;
    /// <summary>
    /// Ten-draw row, chosen in Init as the row whose type has remainder 10.
    /// </summary>
    private TDStruct.swear_type_Sacrifice TDswear_type_2;
    private UIGrid mGrid;
    private UITexture mTexture1;
    private UITexture mTexture2;
    private UITexture mTexture3;
    private UISprite m_heroGetED1;
    private UISprite m_heroGetED2;
    private UISprite m_heroGetED3;
    private UISprite tit;
    private TDStruct.default_value value;
    private UILabel mTime;
    private UIButton Helpicon;
    private UIButton HelpLbl;
    private UILabel mLeader;
    private UISprite mDaMo;
    private UILabel mLuckValue;
    /// <summary>
    /// Luck threshold from default_value row 267, read in Awake. InitBoxData and LoadEffect compare
    /// the DataPool luck counters against it.
    /// </summary>
    private int MaxLuckyValue;
    private TDStruct.KamikiBox_Sacrifice[] mKamikiBoxList;
    private bool IsStartBoxTime = false;
    private long BoxEndTime;
    private UISprite mTitSpr;
    private UILabel mLastTimes;
    private GameObject mMoneyTrans;
    private GameObject mMask;
	private UISprite mBoxIcon;
    private GameObject mBoxGetBtn;
	private UILabel mSwearNum;
    private UILabel mSpecialBoxProgress;
	private GameObject m_ProbabilityBtn;
    /// <summary>
    /// Set only by Init, and only when server time lies inside the activity window. Update runs the
    /// countdown only while this is true.
    /// </summary>
    private bool IsStartTime = false;
    private DateTime StartTime;
    private DateTime EndTime;
    /// <summary>
    /// Swear type given to Init. It filters config rows and is sent as the key of the special-box
    /// claim.
    /// </summary>
    private int mSwearType;
    private int LastTims;
    private bool IsLuckVaueGetReward;
    private int LuckyValue;
    private int mSongMoney;
    private int mMeiMoney;
    /// <summary>
    /// Gift bag id of the special box, shown as tips by OnSpecialBoxClick.
    /// </summary>
    private int Rewardid;
	private int SpecialID;
    /// <summary>
    /// Picks the ten-draw or single-draw effect in LoadEffect. IsCanBuy sets it before
    /// ConfirmSupplicate runs.
    /// </summary>
    private bool IsTen;
    /// <summary>
    /// Full type of the clicked row, for example 30010. SendMessage sends it unchanged, not split.
    /// </summary>
    private int m_clickType;
	
	private void Awake()
	{
		m_Trans = this.transform;
		// InitRely must run first, because it is the only place that assigns mMoneyTrans, which
		// the money bar below is parented to.
		this.InitRely();
        this.MaxLuckyValue = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(267).value;
        GameObject Current = UITools.InstantiateGameObject("ui/build/money", mMoneyTrans.transform, true, true);
        Current.AddComponent<HeadBarMoney>();
        Current.AddComponent<CommonMainGoShop>();
    }

	private void Start()
	{
		// Each registration here has a matching removal in OnDestroy, so any new handler added
		// here needs one there too.
		SingletonMgr.GetJumpTo().RegisterJumper(this);
		SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.SacrificeAddedAward, OnSwearHeroGetSpecialRewardCallBack);
		SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.SacrificeBoxExchange, OnShowChineseNewYearOpenBox);
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.SwearHeroSacrifice, OnSwearHeroCallBack);
        // Background music is the resource in row 6 of the resources table.
        SingletonMgr.GetSoundMgr().PlayBgMusic(TDRoot.getTable("resources").GetStruct<TDStruct.resources>(6).resource);
    }

	private void OnDestroy()
	{
		Tuner.Event.EventMgr eventMgr = SingletonMgr.GetEventMgr();
		eventMgr.DelayRemoveEventListener((int)Msg.CmdEnum.SacrificeAddedAward, OnSwearHeroGetSpecialRewardCallBack);
		eventMgr.DelayRemoveEventListener((int)Msg.CmdEnum.SacrificeBoxExchange, OnShowChineseNewYearOpenBox);
        eventMgr.DelayRemoveEventListener((int)Msg.CmdEnum.SwearHeroSacrifice, OnSwearHeroCallBack);
        // Clears the flag that Init sets to true while the panel is open.
        SingletonMgr.GetDataPool().IsHuaZha = false;
		SingletonMgr.GetJumpTo().CancelJumper(this);
	}

    private void Update()
    {


        // Once a second, while IsStartTime holds, compares server time with EndTime. After the end
        // it stops the countdown and leaves through ClickClose. Otherwise it refreshes the
        // remaining-time label.
        if (IsStartTime)
        {
            if (timer >= 1f)
            {
                timer = 0;
                if (TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime()) > EndTime)
                {
                    IsStartTime = false;
                    ClickClose();
                    return;
                }
                if (mTime != null)
                {
                    // Remaining time is EndTime converted to a server timestamp, minus the current
                    // server time from the same clock used in the expiry check above.
                    long time = TimeUtil.GetTimeZoneServerTime(EndTime.Year, EndTime.Month, EndTime.Day, EndTime.Hour, EndTime.Minute, EndTime.Second) - SingletonMgr.GetHeartBeatMgr().GetServerTime();
                    mTime.text = TimeUtil.CoverntSpanToStr1(time);
                }

            }
            // Accumulates frame time and resets to 0 on each tick, so ticks stay about a second
            // apart at any frame rate.
            timer += Time.deltaTime;
        }

    }

	public void CallWhenJump()
	{
		// Destroying the object triggers OnDestroy, which unregisters events and cancels the
		// jumper.
		Destroy(gameObject);
	}

	public override void InitRely()
    {
		// Finds every widget by exact child name. If a child is renamed or missing, the chained
		// GetComponent call throws a NullReferenceException.
		btn_BackBtn = GUtil.FindGameObjectInChildren("BackBtn", m_Trans);
		lbl_Once = GUtil.FindGameObjectInChildren("lbl_Once", m_Trans).GetComponent<UILabel>();
		lbl_Ten = GUtil.FindGameObjectInChildren("lbl_Ten", m_Trans).GetComponent<UILabel>();
		spr_Once = GUtil.FindGameObjectInChildren("spr_Once", m_Trans).GetComponent<UISprite>();
        spr_OnceQuality = GUtil.FindGameObjectInChildren("quality", spr_Once.transform).GetComponent<UISprite>();
        spr_Ten = GUtil.FindGameObjectInChildren("spr_Ten", m_Trans).GetComponent<UISprite>();
        spr_TenQuality = GUtil.FindGameObjectInChildren("quality", spr_Ten.transform).GetComponent<UISprite>();
        btn_Once = GUtil.FindGameObjectInChildren("btn_Once", m_Trans);
        btn_Ten = GUtil.FindGameObjectInChildren("btn_Ten", m_Trans);
        tit = GUtil.FindGameObjectInChildren("tit", m_Trans).GetComponent<UISprite>();
        mTime = GUtil.FindGameObjectInChildren("time", m_Trans).GetComponent<UILabel>();
        mTexture1 = GUtil.FindGameObjectInChildren("Texture1", m_Trans).GetComponent<UITexture>();
        mTexture2 = GUtil.FindGameObjectInChildren("Texture2", m_Trans).GetComponent<UITexture>();
        mTexture3 = GUtil.FindGameObjectInChildren("Texture3", m_Trans).GetComponent<UITexture>();
        m_heroGetED1 = GUtil.FindGameObjectInChildren("GetED1", m_Trans).GetComponent<UISprite>();
        m_heroGetED2 = GUtil.FindGameObjectInChildren("GetED2", m_Trans).GetComponent<UISprite>();
        m_heroGetED3 = GUtil.FindGameObjectInChildren("GetED3", m_Trans).GetComponent<UISprite>();
        Helpicon = GUtil.FindGameObjectInChildren("HelpBtn", m_Trans).GetComponent<UIButton>();
        Helpicon.onClick.Add(new EventDelegate(OnHelpClick));
        HelpLbl = GUtil.FindGameObjectInChildren("Label", Helpicon.transform).GetComponent<UIButton>();
        HelpLbl.onClick.Add(new EventDelegate(OnHelpClick));
        mLeader = GUtil.FindGameObjectInChildren("Leader", m_Trans).GetComponent<UILabel>();
        mTitSpr = GUtil.FindGameObjectInChildren("Titsp", m_Trans).GetComponent<UISprite>();
        mLastTimes = GUtil.FindGameObjectInChildren("LastTimes", m_Trans).GetComponent<UILabel>();
        mDaMo = GUtil.FindGameObjectInChildren("DaMo", m_Trans).GetComponent<UISprite>();
        // The luck figure, the help button and the help button's label all open the same help page
        // through OnHelpClick.
        mDaMo.gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnHelpClick));
        mLuckValue = GUtil.FindGameObjectInChildren("DaMolbl", m_Trans).GetComponent<UILabel>();
        mMoneyTrans = GUtil.FindGameObjectInChildren("Money", m_Trans).gameObject;
        mGrid = GUtil.FindGameObjectInChildren("Grid", m_Trans).GetComponent<UIGrid>();
        mMask = GUtil.FindGameObjectInChildren("mask", base.transform).gameObject;
        EventDelegate del1 = new EventDelegate(ClickClose);
        UIButton Close = btn_BackBtn.GetComponent<UIButton>();
        Close.onClick.Add(del1);
        EventDelegate del2 = new EventDelegate(ClickOnce);
        // btn_Once and btn_Ten must already carry a UIEventTrigger in the prefab; the other
        // clickable nodes get one added here.
        UIEventTrigger Cont2 = btn_Once.GetComponent<UIEventTrigger>();
        Cont2.onClick.Add(del2);
        EventDelegate del3 = new EventDelegate(ClickTen);
        UIEventTrigger Cont3 = btn_Ten.GetComponent<UIEventTrigger>();
        Cont3.onClick.Add(del3);
        mBoxIcon = GUtil.FindGameObjectInChildren("SpecialBoxicon", base.transform).GetComponent<UISprite>();
        mBoxIcon.gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSpecialBoxClick));
        mBoxGetBtn = GUtil.FindGameObjectInChildren("SpecialBoxGetBtn", base.transform);
        mBoxGetBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSpecialBoxGetClick));
        mSwearNum = GUtil.FindGameObjectInChildren("SwearNUm", base.transform).GetComponent<UILabel>();
        mSpecialBoxProgress = GUtil.FindGameObjectInChildren("SpecialProgress", base.transform).GetComponent<UILabel>();
        m_ProbabilityBtn = GUtil.FindGameObjectInChildren("probabilityBtn", this.m_Trans).gameObject;
        this.m_ProbabilityBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(this.OnClickProbability));
        // The probability button is shown only when GameConfig.showDrawCard equals 1.
        this.m_ProbabilityBtn.SetActive(GameConfig.showDrawCard == 1);
        // Tapping a cost icon pops tips for the material of the matching row.
        this.spr_Once.gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSwear1Tips));
        this.spr_Ten.gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnSwear2Tips));
    }

	public void Init(int sweartype = 0)
	{
        // Also re-run by OnSwearHeroCallBack after every draw, which refreshes costs, remaining
        // count and owned-hero markers from the updated DataPool.
        mSwearType = sweartype;
        SingletonMgr.GetDataPool().IsHuaZha = true;
        mKamikiBoxList = Tuner.Data.TDRoot.getTable("KamikiBox_Sacrifice").GetAllStruct<TDStruct.KamikiBox_Sacrifice>();
        mLeader.text = MultiLanguageUtil.ConvertLanguage("英雄祭特殊武将一览");
        ServerActivityTimeModule activeEvent = SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.AnniversarySacrifices);
        // The activity window comes from the server activity's begin and end strings, parsed by
        // Convert.ToDateTime.
        StartTime = Convert.ToDateTime(activeEvent.BeginTime);
        EndTime = Convert.ToDateTime(activeEvent.EndTime);
        mTitSpr.spriteName = "yxj";
        LastTims = SingletonMgr.GetDataPool().mHeroTimes;
        TDStruct.swear_type_Sacrifice[] swearType = Tuner.Data.TDRoot.getTable("swear_type_Sacrifice").GetAllStruct<TDStruct.swear_type_Sacrifice>();
        for (int i = 0; i < swearType.Length; i++)
        {
            // Matches rows by splitting type. With mSwearType 3, row 30001 becomes the single-draw
            // row and row 30010 the ten-draw row. When several rows match, the last one wins; when
            // none match, the field keeps its previous value.
            if (swearType[i].type / mBeishu == mSwearType && swearType[i].type % mBeishu == 1)
            {
                TDswear_type_1 = swearType[i];
            }
            if (swearType[i].type / mBeishu == mSwearType && swearType[i].type % mBeishu == 10)
            {
                TDswear_type_2 = swearType[i];
            }
        }
        mLastTimes.text = string.Format(MultiLanguageUtil.ConvertLanguage("再进行{0}次限定祈愿\n必定获得SR及以上武将"), LastTims);
        // The countdown starts only when now is within StartTime to EndTime inclusive. Outside
        // that window, Update does nothing and the panel stays open.
        if (TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime()) <= EndTime && TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime()) >= StartTime)
        {
            IsStartTime = true;
        }
        string texur = MultiLanguageUtil.GetTexturePath("texture/ChineseNewYearTex");
        List<TDStruct.SwearHeroLuck_Sacrifice> listfltp = new List<TDStruct.SwearHeroLuck_Sacrifice>();
        TDStruct.SwearHeroLuck_Sacrifice[] SwearLuck = Tuner.Data.TDRoot.getTable("SwearHeroLuck_Sacrifice").GetAllStruct<TDStruct.SwearHeroLuck_Sacrifice>();
        for (int i = 0; i < SwearLuck.Length; i++)
        {
            if (SwearLuck[i].swearType == mSwearType)
            {
                listfltp.Add(SwearLuck[i]);
            }
        }
        // Banner textures and owned markers need at least three luck rows for this swear type, and
        // rows after the third are ignored. Markers are only switched on here, never off.
        if (listfltp.Count >= 3)
        {
            mTexture1.mainTexture = UITools.LoadTexture(texur, listfltp[0].adpicture);
            mTexture2.mainTexture = UITools.LoadTexture(texur, listfltp[1].adpicture);
            mTexture3.mainTexture = UITools.LoadTexture(texur, listfltp[2].adpicture);
            if (SingletonMgr.GetDataPool().m_leaderDataMgr.HasLeader(listfltp[0].LeaderID))
            {
                m_heroGetED1.gameObject.SetActive(true);
            }
            if (SingletonMgr.GetDataPool().m_leaderDataMgr.HasLeader(listfltp[1].LeaderID))
            {
                m_heroGetED2.gameObject.SetActive(true);
            }
            if (SingletonMgr.GetDataPool().m_leaderDataMgr.HasLeader(listfltp[2].LeaderID))
            {
                m_heroGetED3.gameObject.SetActive(true);
            }

        }


        // Shows the material instead of gold when the row names a nonzero material the player
        // holds at least one of. The label then shows the owned count, and the icon's collider is
        // enabled so tips can open.
        if (this.TDswear_type_1.MaterialId != 0 && SingletonMgr.GetDataPool().PlayerRes.GetMaterialNum(this.TDswear_type_1.MaterialId) > 0)
        {
            TDStruct.items items = Tuner.Data.TDRoot.getTable("items").GetStruct<TDStruct.items>(TDswear_type_1.MaterialId);
            UITools.SetIconSprByName(spr_Once, items.icon_name);
            this.spr_OnceQuality.gameObject.SetActive(true);
            this.spr_OnceQuality.spriteName = UITools.GetItemsQualityName(items.id);
            this.spr_Once.width = 53;
            this.spr_Once.height = 53;
            this.lbl_Once.text = "[563019]x" + SingletonMgr.GetDataPool().PlayerRes.GetMaterialNum(this.TDswear_type_1.MaterialId).ToString() + "[-]";
            spr_Once.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            this.spr_OnceQuality.gameObject.SetActive(false);
            UITools.SetIconSprByName(this.spr_Once, "resource_gold_icon");
            this.spr_Once.width = 53;
            this.spr_Once.height = 53;
            var str = "[563019]";
            // The gold price switches to the second color tag when the player's money is below the
            // row's price.
            if (SingletonMgr.GetDataPool().PlayerRes.Money < this.TDswear_type_1.price)
            {
                str = "[DC143C]";
            }
            this.lbl_Once.text = str + this.TDswear_type_1.price + "[-]";
        }
        // Applies the same material-or-gold display rules to the ten-draw row.
        if (this.TDswear_type_2.MaterialId != 0 && SingletonMgr.GetDataPool().PlayerRes.GetMaterialNum(this.TDswear_type_2.MaterialId) > 0)
        {
            TDStruct.items items = Tuner.Data.TDRoot.getTable("items").GetStruct<TDStruct.items>(TDswear_type_2.MaterialId);
            UITools.SetIconSprByName(spr_Ten, items.icon_name);
            this.spr_TenQuality.gameObject.SetActive(true);
            this.spr_TenQuality.spriteName = UITools.GetItemsQualityName(items.id);
            this.spr_Ten.width = 53;
            this.spr_Ten.height = 53;
            this.lbl_Ten.text = "[563019]x" + SingletonMgr.GetDataPool().PlayerRes.GetMaterialNum(this.TDswear_type_2.MaterialId).ToString() + "[-]";
            spr_Ten.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            this.spr_TenQuality.gameObject.SetActive(false);
            UITools.SetIconSprByName(this.spr_Ten, "resource_gold_icon");
            this.spr_Ten.width = 53;
            this.spr_Ten.height = 53;
            var str = "[563019]";
            if (SingletonMgr.GetDataPool().PlayerRes.Money < this.TDswear_type_2.price)
            {
                str = "[DC143C]";
            }
            this.lbl_Ten.text = str + this.TDswear_type_2.price + "[-]";
        }
        InitBoxData();
    }

    void OnSwear1Tips()
    {
        SingletonMgr.GetPop().PopTips(TDswear_type_1.MaterialId);
    }
    void OnSwear2Tips()
    {
        SingletonMgr.GetPop().PopTips(TDswear_type_2.MaterialId);
    }
    void InitBoxData()
    {
        // Shows luck as current over maximum, for example 120/300. At or above the maximum, the
        // figure switches sprite and its rotation tween runs; below it, the tween stops and the
        // rotation is reset.
        mLuckValue.text = SingletonMgr.GetDataPool().mHeroKamikiLuck + "/" + MaxLuckyValue;
        if (SingletonMgr.GetDataPool().mHeroKamikiLuck >= MaxLuckyValue)
        {
            mDaMo.spriteName = "damo2";
            mDaMo.GetComponent<TweenRotation>().enabled = true;

        }
        else
        {
            mDaMo.spriteName = "damo1";
            mDaMo.GetComponent<TweenRotation>().enabled = false;
            mDaMo.transform.rotation = new Quaternion(0, 0, 0, 0);

        }
        // Rebuilds the current box list from KamikiBox_Sacrifice rows with KamikiBoxType 9,
        // keeping table order.
        mCurKamikiBox.Clear();
        for (int i = 0; i < mKamikiBoxList.Length; i++)
        {
            if (mKamikiBoxList[i].KamikiBoxType == 9)
            {
                mCurKamikiBox.Add(mKamikiBoxList[i]);
            }
        }
        SetBoxInfo(mCurKamikiBox, SingletonMgr.GetDataPool().mHeroKamikiBoxInfo);
    }

    void SetBoxInfo(List<TDStruct.KamikiBox_Sacrifice> box, List<Msg.KamikiBoxInfo> BoxInfo)
    {

        // On the first call the grid is empty, so one item is created per box row and type 4 rows
        // go to SetSpecialBox. Later calls re-init the existing items by position and update the
        // special box only from the first type 4 row.
        if (mGrid.transform.childCount > 0)
        {
            for (int i = 0; i < BoxItem.Count; i++)
            {
                BoxItem[i].Init(box[i], i, BoxInfo);
            }
            for (int i = 0; i < box.Count; i++)
            {
                if (box[i].type == 4)//特殊箱子
                {
                    SetSpecialBox(box, i);
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < box.Count; i++)
            {
                if (box[i].type == 4)//特殊箱子
                {
                    SetSpecialBox(box, i);

                }
                else
                {
                    GameObject go = UITools.InstantiateGameObject("ui/ChineseNewYear/BoxItem", mGrid.transform, true, true);
                    ChineseNewYearBoxItem item = go.AddComponent<ChineseNewYearBoxItem>();
                    item.Init(box[i], i, BoxInfo);
                    BoxItem.Add(item);
                }
            }
        }
    }
	
	private void SetSpecialBox(List<TDStruct.KamikiBox_Sacrifice> box, int i)
	{
        // Stores the gift bag and id, shows the box, and starts its claim button dark with its
        // collider off. The button is enabled below only if a claim is available.
        Rewardid = box[i].giftbag;
        SpecialID = box[i].id;

        mBoxGetBtn.transform.parent.gameObject.SetActive(true);

        mBoxIcon.spriteName = box[i].picture;
        mBoxGetBtn.GetComponent<UISprite>().color = new Color(0, 0, 0);
        mBoxGetBtn.GetComponent<BoxCollider>().enabled = false;
        GUtil.FindGameObjectInChildren("Label", mBoxGetBtn.transform).GetComponent<UILabel>().text = string.Format(MultiLanguageUtil.ConvertLanguage("祈愿{0}次"), box[i].swearValue);
		List<ProtoHashInt2Int> HeroList = SingletonMgr.GetDataPool().SwearHeroAddedAward2;
		int type = 0;
		// Reads this swear type's draw count and its completed-cycle count from the DataPool
		// key/value lists. Each stays 0 if the type is absent.
		for (int j = 0; j < HeroList.Count; j++)
		{
			if (mSwearType == HeroList[j].Key)
			{
				type = HeroList[j].Value;
                break;
            }
		}
		List<ProtoHashInt2Int> OverHeroList = SingletonMgr.GetDataPool().SwearHeroAddedOverAward2;
		int OverType = 0;
		for (int j = 0; j < OverHeroList.Count; j++)
		{
			if (mSwearType == OverHeroList[j].Key)
			{
				OverType = OverHeroList[j].Value;
                break;
            }
		}
		int Num = 0;
		// Claims available is count divided by swearValue. For example, a count of 25 with
		// swearValue 10 gives 2, while 9 gives 0 and the button stays off.
		if (type >= box[i].swearValue)
		{
			Num = type / box[i].swearValue;
		}
		if (Num > 0)
		{
			mBoxGetBtn.GetComponent<UISprite>().color = new Color(255, 255, 255);
			mBoxGetBtn.GetComponent<BoxCollider>().enabled = true;
		}
		// The total shown adds the completed cycles back in. With count 25, OverType 3 and
		// swearValue 10, it shows 25 + 30 = 55.
		mSwearNum.text = string.Format(MultiLanguageUtil.ConvertLanguage("累计祈愿:{0}"), type + OverType * box[i].swearValue);
        mSpecialBoxProgress.text = string.Format(MultiLanguageUtil.ConvertLanguage("可领{0}次"), Num);
    }
    void OnSpecialBoxClick()
    {
        SingletonMgr.GetPop().PopTips(Rewardid);
    }

    void OnSpecialBoxGetClick()
    {
        // Sends only the swear type; the reply is handled by OnSwearHeroGetSpecialRewardCallBack.
        MemoryStream stream = new MemoryStream();
        SacrificeAddedAward request = new SacrificeAddedAward();
        request.Type = mSwearType;
        SacrificeAddedAward.Serialize(stream, request);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.SacrificeAddedAward, stream);
    }

    private void OnHelpClick()
    {
        SingletonMgr.GetPop().PopHelp(72);
    }
    private void ClickOnce()
    {
        IsCanBuy(TDswear_type_1);
    }
    private void ClickTen()
    {
        IsCanBuy(TDswear_type_2);
    }
    private void IsCanBuy(TDStruct.swear_type_Sacrifice tdtype)
    {
        m_clickType = tdtype.type;
        // Remainder of the type: 1 for the single row and 10 for the ten row. The literal matches
        // mBeishu.
        var type = m_clickType % 10000;
        // Owning the row's material skips confirmation and draws at once. Otherwise, too little
        // money offers recharge; otherwise a confirm popup passes the remainder to
        // ConfirmSupplicate. IsTen is set on every path except the recharge offer.
        if (SingletonMgr.GetDataPool().PlayerRes.GetMaterialNum(tdtype.MaterialId) > 0)
        {
            this.IsTen = type != 1;
            this.ConfirmSupplicate(type);
        }
        else if (SingletonMgr.GetDataPool().PlayerRes.Money < tdtype.price)
        {
            SingletonMgr.GetPop().PopWindowUnderUIRoot(
                MultiLanguageUtil.ConvertLanguage("当前判金不足，是否前往充值？"),
                this.JumpRecharge);
        }
        else
        {
            var msg = "";
            if (type == 1)
            {
                this.IsTen = false;
                msg = MultiLanguageUtil.ConvertLanguage("是否确认花费") + tdtype.price.ToString() + MultiLanguageUtil.ConvertLanguage("判金进行神吉祈愿一次？");
            }
            else
            {
                this.IsTen = true;
                msg = MultiLanguageUtil.ConvertLanguage("是否确认花费") + tdtype.price.ToString() + MultiLanguageUtil.ConvertLanguage("判金进行神吉祈愿十次？");
            }
            SingletonMgr.GetPop().PopWindowUnderUIRoot(
                msg,
                this.ConfirmSupplicate, null, type);
        }
    }

    private void JumpRecharge(object obj)
    {
        var jumpVipData = new JumpVIPData();
        jumpVipData.CurrentPanel = VIPUIManager.EVIP.ERecharge;
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRecharge, jumpVipData);
    }
    private void ConfirmSupplicate(object obj)
    {
        // Activates mMask, which stays on until OnSwearHeroCallBack deactivates it when the server
        // reply arrives.
        mMask.SetActive(true);
        LoadEffect(obj);
    }
    private void LoadEffect(object obj)
    {
        string path = "";
        // Picks the large effect when DataPool.mKamikiLuck is at or above MaxLuckyValue; otherwise
        // it picks the ten-draw or single-draw effect by IsTen.
        if (SingletonMgr.GetDataPool().mKamikiLuck >= MaxLuckyValue)
        {
            path = Tuner.LocationHelper.GetLoadFileURL("/assets/effect/EFF_ck_wawatou_man600_01.assetbundle");
        }
        else if (IsTen)
        {
            path = Tuner.LocationHelper.GetLoadFileURL("/assets/effect/Eff_ck_wawatou_10lianchou_01.assetbundle");
        }
        else
        {
            path = Tuner.LocationHelper.GetLoadFileURL("/assets/effect/EFF_ck_wawatou_01.assetbundle");
        }
        // Loads the bundle asynchronously and routes the result to LoadUIEffectCallBack1, with obj
        // passed through as the param argument.
        FrameUtil.GetResRoot().AddRequestCheckCallback(path, "ab", LoadUIEffectCallBack1, this.gameObject, obj);

    }
    public void LoadUIEffectCallBack1(string url, object value, Tuner.Resource.E_Resource_ErrorCode result, string message, object param)
    {
        // On success, the effect is raised above the luck label's render queue and put on layer 8
        // with all of its children. The draw request is scheduled 2.25 s later, while the effect
        // itself is destroyed after 3 s. On failure the error is only logged and no request is
        // sent.
        if (result == Tuner.Resource.E_Resource_ErrorCode.None)
        {
            GameObject loadPrefab = value as GameObject;
            var particle = UITools.InstantiateGameObject(loadPrefab, transform, true, true);
            UITools.ChangeUIEffectRenderQueueByMax(mLuckValue.GetComponent<UIWidget>(), particle);
            particle.layer = 8;
            List<GameObject> nodes = GUtil.GetAllChildRecursiveNew(particle.transform);
            foreach (GameObject node in nodes)
            {
                node.layer = 8;
            }
            // Invoke looks the method up by its string name, so renaming SendMessage would break
            // this call without a compile error.
            this.Invoke("SendMessage", 2.25f);
            Destroy(particle, 3f);
        }
        else
        {
            Debug.LogError("LoadUICallBack error " + result);
        }
    }

    void SendMessage()
    {
        Msg.SwearHeroSacrifice message = new Msg.SwearHeroSacrifice();
        // Sends the full row type kept from IsCanBuy, not the remainder.
        message.Type = m_clickType;
        MemoryStream membuff = new MemoryStream();
        Msg.SwearHeroSacrifice.Serialize(membuff, message);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.SwearHeroSacrifice, membuff);
    }
    public void ClickClose()
	{
        // Returns through the jump system, which is also how Update leaves the panel when the
        // activity ends.
        SingletonMgr.GetJumpTo().BackUI();
    }

  
    private void OnShowChineseNewYearOpenBox(int i, object obj)
    {
        byte[] data = obj as byte[];
        Msg.SacrificeBoxExchangeS2C rewardMsg = Msg.SacrificeBoxExchangeS2C.Deserialize(data);

        // Replaces any stored box with the same PrimaryKeyId. It is removed and then appended, so
        // it moves to the end of the list. A null list is created first.
        if (SingletonMgr.GetDataPool().mHeroKamikiBoxInfo != null)
        {
            for (int j = 0; j < SingletonMgr.GetDataPool().mHeroKamikiBoxInfo.Count; j++)
            {
                if (SingletonMgr.GetDataPool().mHeroKamikiBoxInfo[j].PrimaryKeyId == rewardMsg.BoxInfio.PrimaryKeyId)
                {
                    SingletonMgr.GetDataPool().mHeroKamikiBoxInfo.RemoveAt(j);
                    break;
                }
            }
        }
        else
        {
            SingletonMgr.GetDataPool().mHeroKamikiBoxInfo = new List<Msg.KamikiBoxInfo>();
        }
        // Applies the server money, shows and records the rewards, then redraws the boxes with the
        // new state.
        SingletonMgr.GetDataPool().PlayerRes.Money = rewardMsg.CurMoney;
        SingletonMgr.GetDataPool().mHeroKamikiBoxInfo.Add(rewardMsg.BoxInfio);
        List<IconData> awardList = UITools.CalcGetRewardToIconDataList(rewardMsg.Reward);
        SingletonMgr.GetPop().PopGetAwards(0, 0, 0, awardList, null);
        SingletonMgr.GetDataPool().SetMsgReward(rewardMsg.Reward);

        InitBoxData();
    }


    private void OnSwearHeroGetSpecialRewardCallBack(int i, object obj)
    {
        byte[] data = obj as byte[];
        Msg.SacrificeAddedAwardS2C rewardMsg = Msg.SacrificeAddedAwardS2C.Deserialize(data);
        // Overwrites the DataPool box list, claim counters and luck with the server snapshot, then
        // shows the rewards and redraws.
        SingletonMgr.GetDataPool().mHeroKamikiBoxInfo = rewardMsg.SwearHeroInfo.BoxInfos;
        SingletonMgr.GetDataPool().SwearHeroAddedAward2 = rewardMsg.SwearHeroInfo.SwearHeroAddedAward;
        SingletonMgr.GetDataPool().SwearHeroAddedOverAward2 = rewardMsg.SwearHeroInfo.SwearHeroAddedOverAward;
        SingletonMgr.GetDataPool().mHeroKamikiLuck = rewardMsg.SwearHeroInfo.KamikiLuck;

        List<IconData> awardList = UITools.CalcGetRewardToIconDataList(rewardMsg.Reward);
        SingletonMgr.GetPop().PopGetAwards(0, 0, 0, awardList, null);
        SingletonMgr.GetDataPool().SetMsgReward(rewardMsg.Reward);
        InitBoxData();
    }

    /// <summary>
    /// 祈愿信息改变的回调
    /// </summary>
    public void OnSwearHeroCallBack(int j, object value)
    {
        // Hidden before the error check, so a failed draw also unlocks the panel.
        mMask.SetActive(false);
        byte[] data = value as byte[];
        Msg.SwearHeroSacrificeS2C info = Msg.SwearHeroSacrificeS2C.Deserialize(data);
        if (info.ErrorCode == 0)
        {
            // Applies gained items and the added material, then sets coin and money to the
            // server's current values.
            for (int i = 0; i < info.Item.Count; i++)
            {
                SingletonMgr.GetDataPool().AddMsgItem(info.Item[i]);
            }
            SingletonMgr.GetDataPool().PlayerRes.AddMaterial(info.AddedWuHun);
            SingletonMgr.GetDataPool().PlayerRes.Coin = info.CurCoin;
            SingletonMgr.GetDataPool().PlayerRes.Money = info.CurMoney;

            // SetMaterial sets each spent material to the server's remaining amount, while
            // AddMaterial above adds the gained one.
            for (int i = 0; i < info.CostMaterials.Count; i++)
            {
                SingletonMgr.GetDataPool().PlayerRes.SetMaterial(info.CostMaterials[i]);
            }
            // Stores the new box state, luck, remaining guaranteed count and claim counters that
            // Init and InitBoxData read back.
            SingletonMgr.GetDataPool().mHeroKamikiBoxInfo = info.SwearInfo.BoxInfos;

            SingletonMgr.GetDataPool().mHeroKamikiLuck = info.SwearInfo.KamikiLuck;
            SingletonMgr.GetDataPool().mHeroTimes = info.SwearInfo.CurStorageNum;

            SingletonMgr.GetDataPool().SwearHeroAddedAward2 = info.SwearInfo.SwearHeroAddedAward;
            SingletonMgr.GetDataPool().SwearHeroAddedOverAward2 = info.SwearInfo.SwearHeroAddedOverAward;

            // Spawns the result card under this panel, then re-runs Init with the same swear type
            // to refresh the whole display.
            GameObject instance = UITools.InstantiateGameObject(path, m_Trans, true, true);
            instance.AddComponent<SupplicationCardUI>().Init2(info, 0);
            Init(mSwearType);
        }
        else
        {
            Debug.LogError("OnSwearHeroCallBack " + info.ErrorCode);
            // Non-zero codes are logged and passed to NetErrorMgr; no DataPool value is changed.
            NetErrorMgr.HandleError(info.ErrorCode);
        }




    }

    private void OnClickProbability()
    {
		// Parents the probability view to the first UIRoot instead of this panel, and initializes
		// it with the value 9.
		GameObject parent = UITools.InstantiateGameObject("ui/ShopUI/ProbabilityUI", UIRoot.list[0].transform, true, true);
		ProbabilityUI script = parent.AddComponent<ProbabilityUI>();
		script.InitDic4(9);
    }


    private void OnKamikiBoxInfoChangeCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SacrificeBoxExchangeS2C info = Msg.SacrificeBoxExchangeS2C.Deserialize(data);
        // On success it applies rewards, money and DataPool.mKamikiLuck, then merges the returned
        // box into mHeroKamikiBoxInfo before redrawing.
        if (info.ErrCode == 0)
        {
            List<IconData> awardList = UITools.CalcGetRewardToIconDataList(info.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, awardList, null);
            SingletonMgr.GetDataPool().SetMsgReward(info.Reward);
            SingletonMgr.GetDataPool().PlayerRes.Money = info.CurMoney;
            SingletonMgr.GetDataPool().mKamikiLuck = info.Luck;
            TDStruct.KamikiBox_Sacrifice TempStruct = Tuner.Data.TDRoot.getTable("KamikiBox_Sacrifice").GetStruct<TDStruct.KamikiBox_Sacrifice>(info.BoxInfio.PrimaryKeyId);
            // An empty list simply receives the box. Otherwise the loop looks only at the first
            // entry: it replaces that entry when both it and the mShangShanKamikiBoxInfo entry at
            // the same index carry the returned key, and appends the box in every other case.
            if (SingletonMgr.GetDataPool().mHeroKamikiBoxInfo.Count == 0)
            {
                SingletonMgr.GetDataPool().mHeroKamikiBoxInfo.Add(info.BoxInfio);
            }
            else
            {
                for (int j = 0; j < SingletonMgr.GetDataPool().mHeroKamikiBoxInfo.Count; j++)
                {
                    if (SingletonMgr.GetDataPool().mHeroKamikiBoxInfo[j].PrimaryKeyId == info.BoxInfio.PrimaryKeyId && SingletonMgr.GetDataPool().mShangShanKamikiBoxInfo[j].PrimaryKeyId == info.BoxInfio.PrimaryKeyId)
                    {
                        SingletonMgr.GetDataPool().mHeroKamikiBoxInfo[j] = info.BoxInfio;
                        break;
                    }
                    SingletonMgr.GetDataPool().mHeroKamikiBoxInfo.Add(info.BoxInfio);
                    break;
                }
            }
            InitBoxData();
        }
        else
        {
            Debug.LogError("ErrorCode:" + info.ErrCode);
            NetErrorMgr.HandleError(info.ErrCode);
        }

    }


}
