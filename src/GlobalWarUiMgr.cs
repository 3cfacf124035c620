/*
 * Builds and runs the global war screen's overlay UI. Init subscribes to the server replies it
 * needs, requests the player's war info, reads the march-order cap and then calls InitUI, which
 * wires every button and starts the one-second Tick. When the player-info reply arrives, it shows
 * either the birth point picker or the map world with team bars, labels and minimap. Each frame,
 * Update refreshes the labels about once per second, checks whether the war is close to ending and
 * updates the red-dot reminders. ClickCell chooses which cell info panel to open from the cell's
 * type and owner. ShowAttackUI and ShowDefendUI check the player's formations before they open the
 * attack or defend panels.
 */
using System;
using System.IO;
using Tuner.Data;
using TDStruct;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using System.Collections.Generic;
using Msg;

/// <summary>
/// Screen-level controller that other global war panels receive as their owner; many of them call
/// back into its public methods (ClickCell, ShowAttackUI, hide/show helpers, data getters).
/// </summary>
public class GlobalWarUiMgr : MonoBehaviour {

    /// <summary>
    /// Set once in Init and used by every later data lookup, so Init must run before Update's body
    /// or Tick can do anything useful.
    /// </summary>
    private GlobalWarModule m_globalWarModule;

    private UIButton m_returnButton;

    /// <summary>
    /// Highlight frame placed on the last clicked cell; ShowSelectBound replaces it and
    /// CloseSelectBound destroys it.
    /// </summary>
    public UISprite m_selectCellBound;

    /// <summary>
    /// Bars for the player's own marching formations; ClearMoveBar empties this list and
    /// InitMoveTeamBar fills it again.
    /// </summary>
    private List<GlobalWarSelfMoveTeamBar> m_moveTeamBarList = new List<GlobalWarSelfMoveTeamBar>();
    /// <summary>
    /// Bars for hostile formations that are currently attacking the player, kept apart so they can
    /// be cleared alongside the own bars.
    /// </summary>
    private List<GlobalWarEnemyMoveTeamBar> m_enmeyTeamBarList = new List<GlobalWarEnemyMoveTeamBar>();

    /// <summary>
    /// Grid that holds both kinds of team bar; it is repositioned after bars are added or the grid
    /// is shown again.
    /// </summary>
    private UIGrid m_moveTeamBarGrid;

	private UILabel mTime;
	private UILabel mForce;
	private UILabel mOrder;

	private GameObject m_LeagueBtn;
	private GameObject m_MailButton;

	private GameObject m_LocationBtn;
	private GameObject m_MapBtn;
	private Transform mParent;

	private GameObject mCityInfoBtn;
	private GameObject m_trachingBtn;
    private GameObject m_background_go;
	/// <summary>
	/// Prefab used for every entry in the location list, both own cities and collected points.
	/// </summary>
	private string path="ui/GlobalWar/MainUI/LocationItem";

    /// <summary>
    /// Filled by the world-cities reply and read by the select-map panel through
    /// GetSimpleCountryWarWorldCitysData.
    /// </summary>
    private List<SimpleCountryWarWorldCity> mSimpleCountryWarWorldCitys = new List<SimpleCountryWarWorldCity>();
	/// <summary>
	/// Starts as the shared data pool list and is swapped for the server list whenever a
	/// GetSysEvents reply or a push arrives.
	/// </summary>
	private List<SysEvent> mSysEventData =new List<SysEvent >();
	/// <summary>
	/// Filled by the league collect-point reply just before the select-map panel opens.
	/// </summary>
	private List<LeagueCollectCountryWarPoint> mLeagueCollectCountryWarPoint = new List<LeagueCollectCountryWarPoint >();
    private LocationUI mLocationUI;

    private GameObject m_right;
    private GameObject m_rightBottom;

    private GlobalWarZoomButton m_zoomButton;

    private GameObject m_lostButton;

    private GameObject mWorldEventBtn;
	private GameObject mWorldEventRemind;
	private GameObject mLevelLeaderRemind;
	private GameObject mTeachingRemind;
    private GameObject mLeagueRemind;
    private GameObject mMailRemind;
    private GameObject m_chatGo;
    private GameObject m_bottomLeft;
    private GameObject m_topBar;
	/// <summary>
	/// Upper limit on march orders for the player's level; while the current count is below it,
	/// Update shows the refill countdown.
	/// </summary>
	private int Maxorder;

	private UILabel mOrderTime;
	private GameObject mLeaderLevelBtn;

    private GameObject m_mask;

    /// <summary>
    /// Registers the six reply handlers before sending any request, so the player-info reply cannot
    /// arrive without a listener.
    /// </summary>
    public void Init(GlobalWarModule globalWarModule)
    {
        m_globalWarModule = globalWarModule;
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.GetCountryWarPlayerInfo, OnGetCountryWarPlayerInfoCallBack);

        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.GetCountrywarWorldCitys, OnGetCountrywarWorldCitysCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.SysEventS2CPush, OnGetSysEventsS2CPushCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.GetSysEvents, OnGetSysEventsCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.GetPlayerOutPut, OnGetPlayerOutPutCallBack);
        SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.GetLeagueCollectCountryWarPoint, OnGetLeagueCollectCountryWarPointCallBack);

        //request msg
        MemoryStream stream = new MemoryStream();
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.GetCountryWarPlayerInfo, stream);

        SingletonMgr.GetSoundMgr().PlayBgMusic(SoundConfig.m_CountryWarBgMusic);

        // Seeds the local event list from the data pool so the event panel has data before any
        // GetSysEvents reply.
        mSysEventData = SingletonMgr.GetDataPool().m_SysEvent;

		// Looks up the player_exp row keyed by the player's current level; its Marching value
		// becomes the order cap.
		player_exp playerExp = Tuner.Data.TDRoot.getTable ("player_exp").GetStruct<player_exp> (SingletonMgr.GetDataPool ().PlayerInfo.Level);
        Maxorder = playerExp.Marching;
        // UI wiring comes last, after the module reference and cap are set, because InitUI starts
        // Tick, which reads the module.
        InitUI();
    }

    /// <summary>
    /// Finds the named child objects of this prefab and attaches click handlers to them; a missing
    /// child name would fail here with a null reference.
    /// </summary>
    private void InitUI()
    {
        m_returnButton = GUtil.FindGameObjectInChildren("BackMainCitybtn", transform).GetComponent<UIButton>();
        EventDelegate clickReturnEvent = new EventDelegate(ClickReturn);
        m_returnButton.onClick.Add(clickReturnEvent);

        m_moveTeamBarGrid = GUtil.FindGameObjectInChildren("moveTeamBarGrid", transform).GetComponent<UIGrid>();
        m_mask = GUtil.FindGameObjectInChildren("mask", transform);

        GameObject cellCollectPosGO = GUtil.FindGameObjectInChildren("CollectCellPosition", transform);
        mTime = GUtil.FindGameObjectInChildren("time", transform).GetComponent<UILabel>();
        // The clock label gets its own event trigger so tapping the time opens help entry 40.
        mTime.gameObject.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnTimeHelp));
		mForce = GUtil.FindGameObjectInChildren ("forceLabel", transform).GetComponent<UILabel> ();
		mOrder = GUtil.FindGameObjectInChildren ("orderLabel", transform).GetComponent<UILabel> ();


		m_LocationBtn = GUtil.FindGameObjectInChildren ("locationBtn", transform);
		m_LocationBtn.GetComponent<UIButton> ().onClick.Add (new EventDelegate (OnLocationClick));
		mParent = GUtil.FindGameObjectInChildren ("Grid", transform).transform;

		m_MapBtn = GUtil.FindGameObjectInChildren ("mapBtn", transform);
		m_MapBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnMapClick));

        mWorldEventBtn = GUtil.FindGameObjectInChildren("WorldEventBtn", transform);
        mWorldEventBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnWorldEventClick));

        // LocationUI is added at runtime and given this manager so its items can report back.
        mLocationUI = GUtil.FindGameObjectInChildren("locationtitle", transform).AddComponent<LocationUI>();
        mLocationUI.Init(this);

        mCityInfoBtn = GUtil.FindGameObjectInChildren("Pandcentbtn", transform);
        mCityInfoBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnCityInfoClick));

        m_trachingBtn = GUtil.FindGameObjectInChildren("teaching", transform);
        // The teaching child has no button in the prefab, so one is added here.
        m_trachingBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(OnTeachingClick));

		mOrderTime = GUtil.FindGameObjectInChildren("orderTime", transform).GetComponent<UILabel>();


		mLeaderLevelBtn = GUtil.FindGameObjectInChildren("LeaderLevel",transform).gameObject;
		mLeaderLevelBtn.AddComponent<UIEventTrigger> ().onClick.Add (new EventDelegate (OnClickLeaderLevel));

        // Each of these buttons has its own child named "Remind"; the search is scoped to that
        // button's transform so each finds its own red dot.
        mWorldEventRemind = GUtil.FindGameObjectInChildren("Remind", mWorldEventBtn.transform);
		mLevelLeaderRemind = GUtil.FindGameObjectInChildren ("Remind",mLeaderLevelBtn.transform);
		mTeachingRemind = GUtil.FindGameObjectInChildren ("Remind",m_trachingBtn.transform);

		// Each of these three buttons holds two label sprites, "spr" and "enspr"; for English the
		// "spr" one is hidden, for any other language the "enspr" one is hidden.
		if (CommonUseConfig.m_Language == ELanguage.enEn) {
			GUtil.FindGameObjectInChildren("spr", mWorldEventBtn.transform).SetActive(false);
			GUtil.FindGameObjectInChildren("spr", mLeaderLevelBtn.transform).SetActive(false);
			GUtil.FindGameObjectInChildren("spr", mCityInfoBtn.transform).SetActive(false);
		} else {
			GUtil.FindGameObjectInChildren("enspr", mWorldEventBtn.transform).SetActive(false);
			GUtil.FindGameObjectInChildren("enspr", mLeaderLevelBtn.transform).SetActive(false);
			GUtil.FindGameObjectInChildren("enspr", mCityInfoBtn.transform).SetActive(false);

		}

        m_right = GUtil.FindGameObjectInChildren("right", transform);

        m_rightBottom = GUtil.FindGameObjectInChildren("bottomRight", transform);
        m_bottomLeft = GUtil.FindGameObjectInChildren("bottomLeft", transform);
        m_LeagueBtn = GUtil.FindGameObjectInChildren("League", transform);
        m_LeagueBtn.AddComponent<ButtonEffect>();
        // League and mail use an added UIEventTrigger rather than a UIButton, with ButtonEffect
        // added for the league button's press feedback.
        UIEventTrigger leagueUIEventTrigger = m_LeagueBtn.AddComponent<UIEventTrigger>();
        EventDelegate clickLeagueEvent = new EventDelegate(ClickLeague);
        leagueUIEventTrigger.onClick.Add(clickLeagueEvent);
        mLeagueRemind = GUtil.FindGameObjectInChildren("LeagueRemind", m_LeagueBtn.transform);


        m_MailButton = GUtil.FindGameObjectInChildren("MailButton", transform);
        UIEventTrigger mailUIEventTrigger = m_MailButton.AddComponent<UIEventTrigger>();
        EventDelegate clickMailEvent = new EventDelegate(ClickMail);
        mailUIEventTrigger.onClick.Add(clickMailEvent);
        mMailRemind = GUtil.FindGameObjectInChildren("Remind", m_MailButton.transform);


        // Chat is created from its own prefab under this object, so hiding m_chatGo in the
        // enter/leave helpers hides the whole chat panel.
        m_chatGo = GUtil.InstancePrefab("ui/build/ChatUIManager");
        m_chatGo.transform.parent = transform;
        m_chatGo.transform.localScale = Vector3.one;
        m_chatGo.AddComponent<ChatUIManager>();
        InitHeadBar();

        // The backdrop starts hidden; ShowBackground and HidenBackground switch it on demand.
        m_background_go = GUtil.FindGameObjectInChildren("backgound_pic", transform);
        m_background_go.SetActive(false);
        

        m_zoomButton = GUtil.FindGameObjectInChildren("zoomBtn", transform).AddComponent<GlobalWarZoomButton>();
        m_zoomButton.Init(this);

        m_lostButton = GUtil.FindGameObjectInChildren("lostButton", transform);
        UIEventTrigger lostBtnEvent = m_lostButton.AddComponent<UIEventTrigger>();
        EventDelegate lostButtonClickBtn = new EventDelegate(ClickLostButton);
        lostBtnEvent.onClick.Add(lostButtonClickBtn);

        LoadMsgUI();

        // Calls Tick by name immediately and then every second; renaming Tick would silently stop
        // the lost-button updates.
        InvokeRepeating("Tick", 0, 1);
    }
    private void OnTimeHelp()
    {
        SingletonMgr.GetPop().PopHelp(40);
    }

    /// <summary>
    /// The message UI is parented to the first UIRoot instead of this object, so it sits outside
    /// this screen's hierarchy.
    /// </summary>
    private void LoadMsgUI()
    {
        GameObject msgGo = GUtil.InstancePrefab("ui/build/MsgUI");
        msgGo.transform.parent = UIRoot.list[0].transform;
        msgGo.transform.localScale = Vector3.one;
        msgGo.AddComponent<MsgUIManager>();
    }

     
    /// <summary>
    /// 打开背景
    /// </summary>
    public void ShowBackground()
    {
          m_background_go.SetActive(true);

    }
    /// <summary>
    /// 关闭背景
    /// </summary>
    public void HidenBackground()
    {
       
          m_background_go.SetActive(false);
    }

    /// <summary>
    /// The mask is a full-screen blocker; turning it on stops clicks from reaching the UI beneath
    /// until CloseCollider is called.
    /// </summary>
    public void OpenCollider()
    {
        m_mask.SetActive(true);
    }

    public void CloseCollider()
    {
        m_mask.SetActive(false);
    }

    /// <summary>
    /// Creates the five resource displays and places each under its named placeholder in the
    /// header.
    /// </summary>
    private void InitHeadBar()
    {
        m_topBar = GUtil.FindGameObjectInChildren("headBar", transform);

        GameObject coinPos = GUtil.FindGameObjectInChildren("coinPos", gameObject.transform);
        GameObject foodPos = GUtil.FindGameObjectInChildren("foodPos", gameObject.transform);
        GameObject woodPos = GUtil.FindGameObjectInChildren("woodPos", gameObject.transform);
        GameObject ironPos = GUtil.FindGameObjectInChildren("ironPos", gameObject.transform);
        GameObject moneyPos = GUtil.FindGameObjectInChildren("moneyPos", gameObject.transform);

        GameObject coinGo = GUtil.InstancePrefab("ui/build/coin");
        coinGo.AddComponent<HeadBarCoin>();
        coinGo.AddComponent<CoinTipUIManager>();

        GameObject foodGo = GUtil.InstancePrefab("ui/build/food");
        foodGo.AddComponent<HeadBarFood>();
        foodGo.AddComponent<FoodTipUIManager>();


        GameObject woodGo = GUtil.InstancePrefab("ui/build/woodNum");
        woodGo.AddComponent<HeadBarWood>();

        GameObject ironGo = GUtil.InstancePrefab("ui/build/ironNum");
        ironGo.AddComponent<HeadBarIron>();

        GameObject moneyGo = GUtil.InstancePrefab("ui/build/money");
        moneyGo.AddComponent<HeadBarMoney>();
        moneyGo.AddComponent<CommonMainGoShop>();

        // Assigning transform.parent keeps the world transform, so local position and scale are
        // reset afterward to center each display on its placeholder at normal size.
        coinGo.transform.parent = coinPos.transform;
        coinGo.transform.localPosition = Vector3.zero;
        coinGo.transform.localScale = Vector3.one;

        foodGo.transform.parent = foodPos.transform;
        foodGo.transform.localPosition = Vector3.zero;
        foodGo.transform.localScale = Vector3.one;

        woodGo.transform.parent = woodPos.transform;
        woodGo.transform.localPosition = Vector3.zero;
        woodGo.transform.localScale = Vector3.one;

        ironGo.transform.parent = ironPos.transform;
        ironGo.transform.localPosition = Vector3.zero;
        ironGo.transform.localScale = Vector3.one;

        moneyGo.transform.parent = moneyPos.transform;
        moneyGo.transform.localPosition = Vector3.zero;
        moneyGo.transform.localScale = Vector3.one;
        
    }

    /// <summary>
    /// A player with no league info or a league id of 0 goes to the join-league screen; otherwise
    /// the league screen opens.
    /// </summary>
    private void ClickLeague()
    {
        if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo == null || SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.LeagueId == 0)
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enNotJoinLeague, this);
        }
        else
        {
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enLeague, this);

            //标志进入联盟的类型
            SingletonMgr.GetDataPool().mLeagueType = LeagueType.Globalwar;
        }
    }

    /// <summary>
    /// Opens the ransom panel, which Tick makes reachable only while the player is controlled by
    /// another league.
    /// </summary>
    private void ClickLostButton()
    {
        GameObject ransomMoneyPanel = UITools.InstantiateGameObject("ui/GlobalWar/SubUI/ransomMoneyPanel", transform, true, true);
        RansomMoneyPanel ramTmp = NGUITools.AddMissingComponent<RansomMoneyPanel>(ransomMoneyPanel);
        ramTmp.Init(this);
    }

    private void ClickMail()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enMail, this);
    }

    /// <summary>
    /// Opening the map is a two-step server exchange: this request's reply is handled in
    /// OnGetCountrywarWorldCitysCallBack, which then asks for league collect points before the map
    /// panel appears.
    /// </summary>
    private void OnMapClick()
    {
        //发送通知获取地图数据
        MemoryStream stream = new MemoryStream();
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.GetCountrywarWorldCitys, stream);
    }

    private void OnTeachingClick()
    {
		GameObject teaching = GUtil.InstancePrefab ("ui/GlobalWar/Teaching/TeachingSelect");
		teaching.transform.SetParent (transform,false);
		teaching.AddComponent<GlobalWarTeachingSelect> ().Init ();
    }

	private void OnClickLeaderLevel()
	{
		GameObject go = UITools.InstantiateGameObject("ui/GlobalWar/LeaderLevel/LeaderLevel", GameObject.Find("UIRoot").transform, true, true);
		LeaderLevelUIMgr mgr = go.AddComponent<LeaderLevelUIMgr>();
		mgr.Init (this);
	}

	/// <summary>
	/// The event panel is built only once the GetSysEvents reply arrives, in
	/// OnGetSysEventsCallBack.
	/// </summary>
	private void OnWorldEventClick()
	{
        MemoryStream stream = new MemoryStream();
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.GetSysEvents, stream);
	}

	/// <summary>
	/// Stores the fresh event list both in the data pool and locally, then opens the event panel
	/// with it.
	/// </summary>
	private void OnGetSysEventsCallBack(int id , object value)
	{
		 byte[] data =value as byte[];
		 GetSysEventsS2C msg = GetSysEventsS2C.Deserialize (data);
		 SingletonMgr.GetDataPool ().m_SysEvent = msg.SysEvents;
		 mSysEventData = msg.SysEvents;
		   OnCreatWorldEventUI ();
	}
    //s2c更新系统事件
	private void OnGetSysEventsS2CPushCallBack(int id , object value)
	{
		byte[] data =value as byte[];
		SysEventS2CPush msg = SysEventS2CPush.Deserialize (data);
		bool found = false;
		for(int i = 0 ;i< SingletonMgr.GetDataPool().m_SysEvent.Count;i++)
		{
			if(SingletonMgr.GetDataPool().m_SysEvent[i].EventId == msg.SysEvent.EventId)
			{
				SingletonMgr.GetDataPool ().m_SysEvent [i]= msg.SysEvent;
				found = true;
			}
		}
		if(!found)
		{
			SingletonMgr.GetDataPool().m_SysEvent.Add(msg.SysEvent);
		}
		mSysEventData = SingletonMgr.GetDataPool().m_SysEvent ;
        // Passes the merged list to the data pool's SetState after the local reference points at
        // it.
        SingletonMgr.GetDataPool().SetState(mSysEventData);
	}


	/// <summary>
	/// Builds the event panel under this object, keeping the prefab's local layout because
	/// SetParent is called with worldPositionStays false.
	/// </summary>
	private void OnCreatWorldEventUI()
	{
		GameObject worldEventUI = GUtil.InstancePrefab("ui/GlobalWar/WorldEvent/WorldEventUI");
		worldEventUI.transform.SetParent (transform,false);


		GlobalWarWorldEventUI mWorldEventUI = worldEventUI.AddComponent<GlobalWarWorldEventUI> ();
		mWorldEventUI.Init (mSysEventData,this);
	}

    /// <summary>
    /// This request goes through the HTTP client, not the socket client used for player info and
    /// world cities; the reply opens the overview panel.
    /// </summary>
    private void OnCityInfoClick()
    {
        MemoryStream stream = new MemoryStream();
        SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.GetPlayerOutPut, stream);
    }

    private void OnGetPlayerOutPutCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        GetPlayerOutPutS2C msg = GetPlayerOutPutS2C.Deserialize(data);
        // Any output block missing from the reply is replaced with an empty CountryWarOutPut so
        // the overview panel always receives three non-null blocks.
        if (msg.PointOutput == null)
        {
            msg.PointOutput = new CountryWarOutPut();
        }
        if (msg.PlayerCitySideOutput == null)
        {
            msg.PlayerCitySideOutput = new CountryWarOutPut();
        }

        if (msg.WorldCityOutput == null)
        {
            msg.WorldCityOutput = new CountryWarOutPut();
        }

        GameObject worldPandectUI = GUtil.InstancePrefab("ui/GlobalWar/WorldPandect/WorldPandectUI");
        worldPandectUI.transform.SetParent(transform, false);
        GlobalWarWorldPandectUI pandectUI = worldPandectUI.AddComponent<GlobalWarWorldPandectUI>();
        pandectUI.Init(msg);
    }
    public List<SimpleCountryWarWorldCity> GetSimpleCountryWarWorldCitysData()
    {
        return mSimpleCountryWarWorldCitys;
    }
	/// <summary>
	/// Second step of the map flow, again over the HTTP client; its reply opens the select-map
	/// panel.
	/// </summary>
	private void OnCreatMapui()
	{
			//发送获取地图标记点信息的请求
			MemoryStream stream = new MemoryStream();
			SingletonMgr.GetHttpClient().SendMessage((int)Msg.CmdEnum.GetLeagueCollectCountryWarPoint,stream);
	}

	public List<LeagueCollectCountryWarPoint> GetLeaguePointList()
	{
		return mLeagueCollectCountryWarPoint;
	}

	/// <summary>
	/// Caches the league points and only then creates the map panel, so the panel can read both
	/// cached lists through this manager.
	/// </summary>
	private void OnGetLeagueCollectCountryWarPointCallBack(int id ,object value)
	{
		 byte[] data = value as byte [];
		 GetLeagueCollectCountryWarPointS2C msg = GetLeagueCollectCountryWarPointS2C.Deserialize (data);

		mLeagueCollectCountryWarPoint = msg.LeagueCollectCountryWarPoints ;

		GameObject worldmapui  = GUtil.InstancePrefab ("ui/GlobalWar/SelectMap/SelectMapUI");
		worldmapui.transform.SetParent (transform, false);
		SelectMapUIMgr mapMgr = worldmapui.AddComponent<SelectMapUIMgr>();
		mapMgr.Init(this);
	}

    /// <summary>
    /// Opens the map panel straight away with whatever cities and points were cached by the last
    /// map request, without asking the server.
    /// </summary>
    public void OpenSelectMap()
    {
        GameObject worldmapui = GUtil.InstancePrefab("ui/GlobalWar/SelectMap/SelectMapUI");
        worldmapui.transform.SetParent(transform, false);
        SelectMapUIMgr mapMgr = worldmapui.AddComponent<SelectMapUIMgr>();
        mapMgr.Init(this);
    }

	/// <summary>
	/// Caches the world cities, then starts the collect-point request; the map panel does not open
	/// until that second reply.
	/// </summary>
	private void OnGetCountrywarWorldCitysCallBack(int id , object value)
	{
		byte[] data = value as byte [];
        GetCountrywarWorldCitysS2C msg = GetCountrywarWorldCitysS2C.Deserialize(data);

        mSimpleCountryWarWorldCitys  = msg.SimpleCountryWarWorldCitys;

        OnCreatMapui();
	}

	/// <summary>
	/// Reads CountryWarPlayer without a null check, so callers must make sure the war info and its
	/// player are already set, as Update and the player-info callback do.
	/// </summary>
	private void SetData()
	{
        
		mForce.text = MultiLanguageUtil.ConvertLanguage("势力") + ": " + GetModule().GetGlobalWarDataMgr().GetCountryWarInfo().CountryWarPlayer.CountryWarPowerScore;

        mOrder.text = MultiLanguageUtil.ConvertLanguage("军令") + ": " + GetModule().GetGlobalWarDataMgr().GetCountryWarInfo().CountryWarPlayer.MarchingNum;
	}
    /// <summary>
    /// Seconds accumulated since Update's body last ran; starting at 1 makes the body run on the
    /// first frame.
    /// </summary>
    float i = 1;


    /// <summary>
    /// Runs its body about once a second: when at least a second has gathered it resets the counter
    /// to 0, so any overshoot is dropped and the gap can be a little over one second.
    /// </summary>
    void Update()
    {
        if (i >= 1)
        {
            i = 0;
            if (mTime != null)
            {
				// Labels are refreshed only after the player-info reply has filled in the war info
				// and its player.
				if(GetModule().GetGlobalWarDataMgr().GetCountryWarInfo() != null && GetModule().GetGlobalWarDataMgr().GetCountryWarInfo().CountryWarPlayer != null)
				{
					SetData();
					// For an international server the clock is prefixed with the UTC offset held
					// in TimeUtil.m_timeZone; otherwise only the time text is shown.
					if(DataPool.serverinternational!=1){
						mTime.text = TimeUtil.ConvertTimeToStr1(SingletonMgr.GetHeartBeatMgr().GetServerTime());
					}else{
						mTime.text = string.Format("UTC+{0} {1}",TimeUtil.m_timeZone, TimeUtil.ConvertTimeToStr1(SingletonMgr.GetHeartBeatMgr().GetServerTime()));
					}
					// The refill countdown is shown only while orders are below the cap; at the
					// cap there is nothing to refill, so it is hidden.
					if(GetModule().GetGlobalWarDataMgr().GetCountryWarInfo().CountryWarPlayer.MarchingNum < Maxorder)
					{
						mOrderTime.gameObject.SetActive(true);
						mOrderTime.text = SetOrderTime();
					}
					else 
					{
						mOrderTime.gameObject.SetActive(false);
					}
				}
            }

            // The end check and reminders run each second even before war info arrives, since they
            // read from the data pool instead.
            OnCheckEnd();
            OnCheckRemind();
        }

        i = i + Time.deltaTime;
    }

    /// <summary>
    /// Leaves the screen for the build UI once server time passes the war end time minus
    /// 2*60*60*1000 = 7,200,000 ms, two hours; the check repeats each second while that holds.
    /// </summary>
    private void OnCheckEnd()
    {
        long endTime = SingletonMgr.GetDataPool().m_CountryWarEndTime;
        if (SingletonMgr.GetHeartBeatMgr().GetServerTime() > endTime - (2 * 60 * 60 * 1000))
        {
            ClickReturn();
        }
    }

    /// <summary>
    /// Each red dot is shown when its check passes; the league one also needs league feature state
    /// 3.
    /// </summary>
    private void OnCheckRemind()
    {

        mLevelLeaderRemind.SetActive(CheckGloblWarRemind.CheckLevelLeaderRemind());
        mWorldEventRemind.SetActive(CheckGloblWarRemind.CheckSysEventRemind());
		mTeachingRemind.SetActive (CheckGloblWarRemind.CheckEnterRewarRemind ());
        mLeagueRemind.SetActive(SingletonMgr.GetDataPool().m_leagueReminderMgr.IsShoReminder() && GameConfig.GetLeagueFuncState() == 3);

        OnCheckMailRemind();
    }

    /// <summary>
    /// The mail red dot is on when any mail has State 1 or any battle report has State 0; both
    /// loops stop at the first match.
    /// </summary>
    private void OnCheckMailRemind()
    {
        bool showRemind1 = false;
        bool showRemind2 = false;

        //邮件未查看
        for (int i = 0; i < SingletonMgr.GetDataPool().Mails.Count; i++)
        {
            if (SingletonMgr.GetDataPool().Mails[i].State == 1)
            {
                showRemind1 = true;
                break;
            }
            else
            {
                showRemind1 = false;
            }
        }

        showRemind2 = false;
        //战报未查看
        foreach (CountryWarBattle battle in SingletonMgr.GetDataPool().m_countryWarBattles)
        {
            if (battle.State == 0)
            {
                showRemind2 = true;
                break;
            }
        }

        //是否提示邮件有未读
        if (showRemind1 == false && showRemind2 == false)
        {
            mMailRemind.SetActive(false);
        }
        else
        {
            mMailRemind.SetActive(true);
        }
    }

    //行军令倒计时
    private string SetOrderTime()
    {
        //查表,行军令回复时间, 每k秒回复1点行军令
        default_value sendOrderTime = TDRoot.getTable("default_value").GetStruct<default_value>(11128);
        // Seconds to milliseconds, for example 300 becomes 300,000.
        long All = sendOrderTime.value * 1000;

        long nextOrcerTime = All + GetModule().GetGlobalWarDataMgr().GetCountryWarInfo().CountryWarPlayer.LastCalcMarchingTime;
        // Multiplying milliseconds by 10,000 turns them into TimeSpan ticks of 100 ns; with a 300
        // s interval and 120,000 ms already passed, 180,000 ms becomes 1,800,000,000 ticks, which
        // is 3 min 0 s and shows as "03:00".
        long diffTick = (nextOrcerTime - SingletonMgr.GetHeartBeatMgr().GetServerTime()) * 10000;
        TimeSpan ts = new TimeSpan(diffTick);

		string showOrderTime = string.Empty;

		// Once the refill moment has passed, the difference is negative in both parts, so the
		// label is pinned to "00:00" rather than showing negative values.
		if(ts.Minutes <=0 && ts.Seconds <=0)
		{
			showOrderTime = string.Format("{0:D2}:{1:d2}", 0,0);
		}
		else
		{
			showOrderTime = string.Format("{0:D2}:{1:d2}",  ts.Minutes,ts.Seconds);
		}

		return showOrderTime;
    }

    /// <summary>
    /// Shows the lost button only while ControlMeLeagueId is non-zero, meaning a league controls
    /// the player; when player data is not loaded yet the button keeps its current state.
    /// </summary>
    private void Tick()
    {
        CountryWarPlayer p = m_globalWarModule.GetGlobalWarDataMgr().GetCountryWarPlayer();
        if (p != null)
        {
            if (p.ControlMeLeagueId != 0)
            {
                m_lostButton.SetActive(true);
            }
            else
            {
                m_lostButton.SetActive(false);
            }
        }
    }

    public GlobalWarModule GetModule()
    {
        return m_globalWarModule;
    }

    /// <summary>
    /// Passes a null owner to the jump manager when switching to the build UI.
    /// </summary>
    private void ClickReturn()
    {
        SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild, null);
    }

    /// <summary>
    /// On success, any leftover birth point panel is destroyed first so a repeated reply does not
    /// stack a second one.
    /// </summary>
    private void OnGetCountryWarPlayerInfoCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        GetCountryWarPlayerInfoS2C msg = GetCountryWarPlayerInfoS2C.Deserialize(data);
        if (msg.ErrCode == 0)
        {
            Destroy(GameObject.Find("BirthPointUI(Clone)"));
            LoadTeachingUI();
            // A successful reply with no CountryWarPlayer means the player has no place on the map
            // yet, so the birth point picker opens with the group's players instead of the world.
            if (msg.CountryWarPlayer == null)
            {
                GameObject birthPointUi = UITools.InstantiateGameObject("ui/GlobalWar/BirthPoint/BirthPointUI",UIRoot.list[0].transform, true, true);
                BirthPointUIMgr birthPointUIMgr = birthPointUi.AddComponent<BirthPointUIMgr>();
                birthPointUIMgr.Init(this, msg.GroupPlayers, false );
                // Lets the global war procedure, when it exists, continue its loading once the
                // reply has been handled.
                if (SingletonMgr.GetProcedureGlobalWar() != null)
                {
                    SingletonMgr.GetProcedureGlobalWar().MsgCallback();
                }
            }
            else
            {
                // The order matters: the data manager must hold the reply before the world, team
                // bars, labels and minimap read from it.
                m_globalWarModule.GetGlobalWarDataMgr().SetInitData(msg);
                m_globalWarModule.InitGlobalWarWorld();
                InitMoveTeamBar();
                SetData();
                InitMiniMap();
            }
        }
        else
        {
            // Any non-zero error code is logged and passed to the shared network error handler; no
            // UI is built.
            Debug.LogError("OnGetCountryWarPlayerInfoCallBack " + msg.ErrCode);
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private void LoadTeachingUI()
    {
    }


    /// <summary>
    /// Each bar is detached from the grid before Destroy because Destroy finishes only at the end
    /// of the frame, and InitMoveTeamBar repositions the grid in the same frame.
    /// </summary>
    private void ClearMoveBar()
    {
        foreach (GlobalWarSelfMoveTeamBar moveTeamBar in m_moveTeamBarList)
        {
            moveTeamBar.Clear();
            moveTeamBar.transform.parent = null;
            Destroy(moveTeamBar.gameObject);
        }
        m_moveTeamBarList.Clear();


        foreach (GlobalWarEnemyMoveTeamBar moveTeamBar in m_enmeyTeamBarList)
        {
            moveTeamBar.Clear();
            moveTeamBar.transform.parent = null;
            Destroy(moveTeamBar.gameObject);
        }
        m_enmeyTeamBarList.Clear();

    }


    /// <summary>
    /// Adds a bar for each own formation whose wrapper says to show it, then a bar for each
    /// attacking formation in state 3 that is not the player's own, and lays out the grid once at
    /// the end.
    /// </summary>
    private void InitMoveTeamBar()
    {
        List<GlobalWarFormationWrapper> myFormationList = m_globalWarModule.GetGlobalWarDataMgr().GetFormationDataMgr().GetSelfFormationList();
        foreach (GlobalWarFormationWrapper formationWrapper in myFormationList)
        {
            if (formationWrapper.IsShowTeamBar())
            {
                GameObject go = GUtil.InstancePrefab("UI/GlobalWar/MainUI/moveTeamBar");
                go.transform.parent = m_moveTeamBarGrid.transform;
                go.transform.localScale = Vector3.one;

                GlobalWarSelfMoveTeamBar selfTeamBar = go.AddComponent<GlobalWarSelfMoveTeamBar>();
                selfTeamBar.Init(formationWrapper, this);
                m_moveTeamBarList.Add(selfTeamBar);
            }
        }

        List<Msg.CountryWarAtkMeInfoPojo> atkMeList = m_globalWarModule.GetGlobalWarDataMgr().GetInfoHelper().GetAtkSelfFormationList();
        foreach (Msg.CountryWarAtkMeInfoPojo item in atkMeList)
        {
            if (item.SimplerFormation.State != 3)
            {
                continue;
            }

            if (item.SimplerFormation.Uid == SingletonMgr.GetDataPool().PlayerInfo.Uid)
            {
                //剔除自己的
                continue;
            }
            GameObject go = GUtil.InstancePrefab("UI/GlobalWar/MainUI/moveTeamBar");
            go.transform.parent = m_moveTeamBarGrid.transform;
            go.transform.localScale = Vector3.one;

            GlobalWarEnemyMoveTeamBar enemyTeamBar = go.AddComponent<GlobalWarEnemyMoveTeamBar>();
            enemyTeamBar.Init(item, this);
            m_enmeyTeamBarList.Add(enemyTeamBar); 

        }


        m_moveTeamBarGrid.Reposition();
    }

    public void CloseSelectBound()
    {
        //关闭前一个的框
        if (m_selectCellBound != null)
        {
            Destroy(m_selectCellBound.gameObject);
        }
    }

    /// <summary>
    /// Resets the toggle too, so the next location click opens the list again instead of closing
    /// it.
    /// </summary>
    public void CloseLocation()
    {
        mLocationUI.gameObject.SetActive(false);
        IsOff = false;
    }

    /// <summary>
    /// Only one highlight exists at a time: the previous one is destroyed and cleared, then a new
    /// one is made as a child of the clicked cell so it moves with the cell.
    /// </summary>
    private void ShowSelectBound(GlobalWarCell globalWarCell)
    {
        //关闭框
        if (m_selectCellBound != null)
        {
            Destroy(m_selectCellBound.gameObject);
            m_selectCellBound = null;
        }

        GameObject go = UITools.InstantiateGameObject("ui/GlobalWar/CellWorld/selectCellBound", globalWarCell.transform, true, true);
        m_selectCellBound = go.GetComponent<UISprite>();
        // Fixed depth 299 draws the frame above the cell's other NGUI sprites.
        m_selectCellBound.depth = 299;
    }

    /// <summary>
    /// Rebuilds all team bars from the current data; ClearMoveBar must run first or bars would be
    /// duplicated.
    /// </summary>
    public void NewDataRefreshUI()
    {
        ClearMoveBar();
        InitMoveTeamBar();
    }

    /// <summary>
    /// Places a panel over a map cell by projecting the cell's 3D position through the main camera
    /// into the NGUI camera's space and setting the panel's world position there.
    /// </summary>
    private GameObject CreateCellUIInfoPanel(string path, Vector3 globalCellPos)
    {
        GameObject cellUIInfoPanel = GUtil.InstancePrefab(path);
        cellUIInfoPanel.transform.parent = transform;
        cellUIInfoPanel.transform.localScale = Vector3.one;
        Vector3 targetPos = MathHelper.Convert3dPosToNguiPos(globalCellPos, m_globalWarModule.m_mainCamera, m_globalWarModule.m_nguiCamera);
        cellUIInfoPanel.transform.position = targetPos;
        return cellUIInfoPanel;
    }

    /// <summary>
    /// Picks one info panel by testing the cell in a fixed order: world city, world city side,
    /// unowned cell, own cell, league member's cell, enemy city or fort, and any other enemy cell;
    /// the first match wins, so moving a branch changes which panel a cell gets.
    /// </summary>
    public void ClickCell(GlobalWarCell globalWarCell)
    {
        if (globalWarCell.GetCellType() == CountryWarObjTypeEnum.worldCity)
        {
            WorldCastle castle = TDRoot.getTable("WorldCastle").GetStruct<WorldCastle>(globalWarCell.GetWorldCityId());
            // League id 0 is checked first, so an unowned world city counts as neutral even when
            // the player has no league.
            if (globalWarCell.GetWorldCityLeagueId() == 0)
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/worldCity/NeutralMapCity", globalWarCell.transform.position);
                CellInfoUINeutralMapCityAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUINeutralMapCityAndWall>();
                cellInfoUI.Init(globalWarCell, this);

            }
            else if (globalWarCell.GetWorldCityLeagueId() == SingletonMgr.GetDataPool().m_leagueDataMgr.GetLeagueId())
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/worldCity/SelfMapCity", globalWarCell.transform.position);
                CellInfoUISelfMapCityAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUISelfMapCityAndWall>();
                cellInfoUI.Init(globalWarCell, this);
            }
            else
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/worldCity/EnemyMapCity", globalWarCell.transform.position);
                CellInfoUIEnemyMapCityAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUIEnemyMapCityAndWall>();
                cellInfoUI.Init(globalWarCell, this);
            }
        }
        else if (globalWarCell.GetCellType() == CountryWarObjTypeEnum.worldCitySide)
        {
            // A side cell with owner uid 0 is neutral; otherwise the owner's summary decides self
            // or enemy, and a missing summary only logs an error and opens no panel.
            SimpleCountryWarPlayer simplePlayer = GetModule().GetGlobalWarDataMgr().GetSimplePlayerInfo(globalWarCell.GetPlayerUId());
            if (globalWarCell.GetPlayerUId() == 0)
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/worldCity/NeutralMapCity", globalWarCell.transform.position);
                CellInfoUINeutralMapCityAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUINeutralMapCityAndWall>();
                cellInfoUI.Init(globalWarCell, this);
            }
            else if (simplePlayer != null && simplePlayer.SimplePlayer != null)
            {
                // Same league counts only when the league id is non-zero, so two players without a
                // league are treated as enemies.
                if (simplePlayer.SimplePlayer.LeagueId == SingletonMgr.GetDataPool().m_leagueDataMgr.GetLeagueId()
                    && simplePlayer.SimplePlayer.LeagueId != 0)
                {
                    GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/worldCity/SelfMapCity", globalWarCell.transform.position);
                    CellInfoUISelfMapCityAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUISelfMapCityAndWall>();
                    cellInfoUI.Init(globalWarCell, this);
                }
                else
                {
                    GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/worldCity/EnemyMapCity", globalWarCell.transform.position);
                    CellInfoUIEnemyMapCityAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUIEnemyMapCityAndWall>();
                    cellInfoUI.Init(globalWarCell, this);
                }
            }
            else
            {
                //如果找不地图到玩家的城市信息
                Debug.LogError("ClickCell can not find player info");
            }
        }

        else if (globalWarCell.GetPlayerUId() == 0)
        {
            CellGeographyType geographyType = globalWarCell.GetGeographyType();
            if (geographyType == CellGeographyType.Water || geographyType == CellGeographyType.Mount)
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/NeutralCantAttack", globalWarCell.transform.position);
                CellInfoUINeutralCannotAtk cellInfo = cellInfoUIVerticalPanel.AddComponent<CellInfoUINeutralCannotAtk>();
                cellInfo.Init(globalWarCell, this);
            }
            else
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/NeutralCanAttack", globalWarCell.transform.position);
                CellInfoUINeutralCanAtk cellInfo = cellInfoUIVerticalPanel.AddComponent<CellInfoUINeutralCanAtk>();
                cellInfo.Init(globalWarCell, this);
            }
        }
        //自己的地块 自己的城
        else if (globalWarCell.GetPlayerUId() == SingletonMgr.m_dataPool.PlayerInfo.Uid)
        {
            // City-side cells and main or branch cities of the player all share the self main city
            // panel; forts, box cells and plain cells each have their own.
            if (globalWarCell.GetCellType() == CountryWarObjTypeEnum.playerCitySide
                || globalWarCell.GetCityType() == GlobalWarCityTypeEnum.MainCity
                || globalWarCell.GetCityType() == GlobalWarCityTypeEnum.BranchCity)
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/SelfMainCity", globalWarCell.transform.position);
                CellInfoUISelfMainCityAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUISelfMainCityAndWall>();
                cellInfoUI.Init(globalWarCell, this);
            }
            else if (globalWarCell.GetCityType() == GlobalWarCityTypeEnum.Fort)
            {
                Debug.Log("自己的要塞");
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/SelfFortCity", globalWarCell.transform.position);
                CellInfoUISelfFort cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUISelfFort>();
                cellInfoUI.Init(globalWarCell, this);
            }
            else if (globalWarCell.IsBoxCell(globalWarCell))
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/GlobalWarBoxUI", globalWarCell.transform.position);
                GlobalWarBoxUI cellInfoUI = cellInfoUIVerticalPanel.AddComponent<GlobalWarBoxUI>();
                cellInfoUI.Init(globalWarCell, this);
            }
            else
            {
                GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/SelfCommonAndRes", globalWarCell.transform.position);
                CellInfoUISelfCommonAndRes cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUISelfCommonAndRes>();
                cellInfoUI.Init(globalWarCell, this);
            }
        }

        else if (globalWarCell.GetControlMeLeagueId() == 0 && globalWarCell.GetLeagueID() == SingletonMgr.GetDataPool().m_leagueDataMgr.GetLeagueId() && SingletonMgr.GetDataPool().m_leagueDataMgr.GetLeagueId() != 0)
        {
           GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/CellInfoUILeagueMember", globalWarCell.transform.position);
           CellInfoUILeagueMemberDef cellInfo = cellInfoUIVerticalPanel.AddComponent<CellInfoUILeagueMemberDef>();
           cellInfo.Init(globalWarCell, this);
        }

        else if (globalWarCell.GetCityType() == GlobalWarCityTypeEnum.MainCity
                 || globalWarCell.GetCityType() == GlobalWarCityTypeEnum.BranchCity
                 || globalWarCell.GetCityType() == GlobalWarCityTypeEnum.Fort)
        {
            GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/EnemyMainCityAndFort", globalWarCell.transform.position);
            CellInfoUIEnemyMainCityAndFortAndWall cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUIEnemyMainCityAndFortAndWall>();
            cellInfoUI.Init(globalWarCell, this);
        }
        else
        {
            GameObject cellInfoUIVerticalPanel = CreateCellUIInfoPanel("ui/GlobalWar/CellInfo/EnemyCommonAndRes", globalWarCell.transform.position);
            CellInfoUIEnemyCommonAndRes cellInfoUI = cellInfoUIVerticalPanel.AddComponent<CellInfoUIEnemyCommonAndRes>();
            cellInfoUI.Init(globalWarCell, this);
        }


        // The selection frame is moved to the clicked cell in every branch, including the one that
        // only logs an error.
        ShowSelectBound(globalWarCell);
    }
    /// <summary>
    /// Tracks whether the location list is open; OnLocationClick flips it and CloseLocation clears
    /// it.
    /// </summary>
    bool IsOff = false;

    /// <summary>
    /// Opening rebuilds the list from current data each time; closing only hides it.
    /// </summary>
    private void OnLocationClick()
    {
        if (!IsOff)
        {
            mLocationUI.gameObject.SetActive(true);
            CreatLocationItem();
            IsOff = true;
        }
        else
        {
            mLocationUI.gameObject.SetActive(false);
            IsOff = false;
        }
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so childCount stays fixed while the loop runs
    /// and every old entry is destroyed; own cities are listed first, then collected points.
    /// </summary>
    private void CreatLocationItem()
    {
        for (int i = 0; i < mParent.childCount; i++)
        {
            Destroy(mParent.GetChild(i).gameObject);
        }
        for (int i = 0; i < GetModule().GetGlobalWarDataMgr().GetCityDataMgr().GetSelfCityList().Count; i++)
        {
            GameObject go = GUtil.InstancePrefab(path);
            go.transform.parent = mParent;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
           
            go.AddComponent<LocationMyCollect>().Init(GetModule().GetGlobalWarDataMgr().GetCityDataMgr().GetSelfCityList()[i].CenterPointId, GetModule().GetGlobalWarDataMgr().GetCityDataMgr().GetSelfCityList()[i].CityName, GetModule().GetGlobalWarDataMgr().GetCityDataMgr().GetSelfCityList()[i].CityType, this);

        }
		foreach(KeyValuePair <int,CountryWarPlayerCollectPoint> i in GetModule().GetGlobalWarDataMgr().GetCollectionData().GetAllData ())
		{
			GameObject go = GUtil.InstancePrefab(path);
			go.transform.parent = mParent;
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;
			go.AddComponent<LocationItem>().Init(i.Value.PointId,i.Value.Des,this);
		}
		// Sets the grid's flag so it lays out the new entries again, instead of calling Reposition
		// here.
		mParent.gameObject.GetComponent<UIGrid > ().repositionNow = true;
    }
    public LocationUI GetLocationUI()
    {
        return mLocationUI;
    }


    /// <summary>
    /// Hides the side panels, chat and team bars while the city UI is open; LeaveCityUIShowUI
    /// reverses it.
    /// </summary>
    public void EnterCityUIHideUI()
    {
        m_right.gameObject.SetActive(false);
        m_rightBottom.gameObject.SetActive(false);
        m_bottomLeft.gameObject.SetActive(false);
        m_chatGo.gameObject.SetActive(false);
        m_moveTeamBarGrid.gameObject.SetActive(false);
    }

    public void LeaveCityUIShowUI()
    {
        m_right.gameObject.SetActive(true);
        m_rightBottom.gameObject.SetActive(true);
        m_bottomLeft.gameObject.SetActive(true);
        m_chatGo.gameObject.SetActive(true);
        m_moveTeamBarGrid.gameObject.SetActive(true);
        // The grid is repositioned after reactivation so bars added while it was hidden are laid
        // out.
        m_moveTeamBarGrid.Reposition();
    }

    /// <summary>
    /// Hides more than the city variant: the city info button and header bar are also hidden for
    /// the attack, defend and schedule panels.
    /// </summary>
    public void EnterAtkAndDefendAndScheduleHideUI()
    {
        m_right.gameObject.SetActive(false);
        m_rightBottom.gameObject.SetActive(false);
        m_bottomLeft.gameObject.SetActive(false);
        m_chatGo.gameObject.SetActive(false);
        mCityInfoBtn.gameObject.SetActive(false);
        m_topBar.gameObject.SetActive(false);
        m_moveTeamBarGrid.gameObject.SetActive(false);
    }

    public void LeaveAtkAndDefendAndScheduleShowUI()
    {
        m_right.gameObject.SetActive(true);
        m_rightBottom.gameObject.SetActive(true);
        m_bottomLeft.gameObject.SetActive(true);
        m_chatGo.gameObject.SetActive(true);
        mCityInfoBtn.gameObject.SetActive(true);
        m_topBar.gameObject.SetActive(true);
        m_moveTeamBarGrid.gameObject.SetActive(true);
        m_moveTeamBarGrid.Reposition();
    }




    public GlobalWarZoomButton GetZoomButton()
    {
        return m_zoomButton;
    }

    /// <summary>
    /// Runs the checks in order and stops at the first failure, showing its prompt and returning
    /// false; only when all pass does it open the attack panel and return true.
    /// </summary>
    public bool ShowAttackUI(GlobalWarCell cellInfo)
    {
        int myFormationCount = m_globalWarModule.GetGlobalWarDataMgr().GetFormationDataMgr().GetSelfFormationCount();
        if (myFormationCount == 0)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("自己还没有部队"));
            return false;
        }

        // World cities and their side cells are attackable only after their configured opening
        // delay; see IsOpenTime.
        if (cellInfo.GetCellType() == CountryWarObjTypeEnum.worldCity || cellInfo.GetCellType() == CountryWarObjTypeEnum.worldCitySide)
        {
            if (!IsOpenTime(cellInfo))
            {
                SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("未到攻城开放时间"));
                return false;
            }
        }


        // The target must touch one of the player's cells among its eight neighbours, unless it is
        // a box cell, which may be attacked from anywhere.
        if (cellInfo.GetCellWorld().IsNear8CellHasSelf(cellInfo.GetCellId()) == false && cellInfo.IsBoxCell(cellInfo)==false)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("附近没有己方地块"));
            return false;
        }
        if (cellInfo.GetSide() == CellSide.OccupyBySameLeague)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("已经被我方沦陷"));
            return false;
        }
        int myCanUseFormation = m_globalWarModule.GetGlobalWarDataMgr().GetFormationDataMgr().GetSelfCanUseFormationCount();
        if (myCanUseFormation == 0)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("所有部队都在繁忙中"));
            return false;
        }

        if (cellInfo.GetSide() == CellSide.SameLeague)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("不可攻打盟友"));
            return false;
        }

        // Protection length comes from default_value row 11012 in minutes; for example 30 becomes
        // 30*60*1000 = 1,800,000 ms.
        default_value protectTime = TDRoot.getTable("default_value").GetStruct<default_value>(11012);
        long All = protectTime.value * 60 * 1000;

        SimpleCountryWarPlayer simplePlayer = m_globalWarModule.GetGlobalWarDataMgr().GetSimplePlayerInfo(cellInfo.GetPlayerUId());

        if (simplePlayer != null)
        {
            {
                // A player whose control began less than that long ago is protected, and any cell
                // within one step of their main city in both x and y is blocked; a city at (10,10)
                // blocks a target at (11,9).
                if (simplePlayer.ControlMeLeagueId != 0 && SingletonMgr.GetHeartBeatMgr().GetServerTime() - simplePlayer.ControlMeBeginTime < All)
                {
                    for (int i = 0; i < simplePlayer.OwnerCitys.Count; i++)
                    {
                        if (simplePlayer.OwnerCitys[i].CityType == CountryWarCityTypeEnum.mainCity)
                        {
                            Vector2ixy cityPos = GlobalWarCellWorld.ConvertServerIdToLogicPos(simplePlayer.OwnerCitys[i].CenterPointId);
                            if (Mathf.Abs(cityPos.m_x - cellInfo.m_logicPos.m_x) <= 1 &&
                                Mathf.Abs(cityPos.m_y - cellInfo.m_logicPos.m_y) <= 1)
                            {
                                SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("城池在保护中无法攻打"));
                                return false;
                            }
                        }
                    }
                }
            }
        }
        GameObject GlobalWarAttackUIGo = GUtil.InstancePrefab("ui/GlobalWar/SubUI/GlobalWarAttackUI");
        GlobalWarAttackUIGo.transform.parent = transform;
        GlobalWarAttackUIGo.transform.localPosition = Vector3.zero;
        GlobalWarAttackUIGo.transform.localScale = Vector3.one;
        GlobalWarAttackUI mGlobalWarAttackUI = GlobalWarAttackUIGo.AddComponent<GlobalWarAttackUI>();
        mGlobalWarAttackUI.Init(cellInfo, this);
        return true;
    }


    /// <summary>
    /// Defending needs only at least one formation and one that is free; there are no position or
    /// time checks.
    /// </summary>
    public bool ShowDefendUI(GlobalWarCell cellInfo)
    {
        int myFormationCount = m_globalWarModule.GetGlobalWarDataMgr().GetFormationDataMgr().GetSelfFormationCount();
        if (myFormationCount == 0)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("自己还没有部队"));
            return false;
        }
        int myCanUseFormation = m_globalWarModule.GetGlobalWarDataMgr().GetFormationDataMgr().GetSelfCanUseFormationCount();
        if (myCanUseFormation == 0)
        {
            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("所有部队都在繁忙中"));
            return false;
        }
        GameObject GlobalWarDefendUIGo = GUtil.InstancePrefab("UI/GlobalWar/SubUI/GlobalWarDefendUI");
        GlobalWarDefendUIGo.transform.parent = transform;
        GlobalWarDefendUIGo.transform.localScale = Vector3.one;
        GlobalWarDefendUIGo.transform.localPosition = Vector3.zero;

        GlobalWarDefendUI mGlobalWarDefendUI = GlobalWarDefendUIGo.AddComponent<GlobalWarDefendUI>();
        mGlobalWarDefendUI.Init(cellInfo, this);
        return true;
    }


    private void InitMiniMap()
    {
        GameObject miniMapGo = UITools.InstantiateGameObject("ui/GlobalWar/MiniMap/GlobalWarMiniMap", transform, true, true);
        miniMapGo.AddComponent<GlobalWarMiniMap>().Init(this);

        // The minimap is placed at a fixed local offset of (400, 200, 0) inside this screen.
        miniMapGo.transform.localPosition = new Vector3(400, 200, 0);
    }


    /// <summary>
    /// With the league cell-collect permission, the collect-point panel opens for this cell;
    /// without it, the cell is posted straight to league chat and no collect panel appears.
    /// </summary>
    public void LeagueCollition(GlobalWarCell cell)
    {
        bool IsPower = false;

        //收藏所有成员收藏
        if (LeagueDataMgr.CheckPower(LeaguePowerType.CellCollition))
        {
            IsPower = true;
            GameObject go = UITools.InstantiateGameObject("ui/GlobalWar/CellInfo/LeagueCollectPoint", transform, true, true);
            go.AddComponent<LeagueCollectionPointMgr>().Init(cell);
        }
        else
        {
            IsPower = false;
            SendLeaueMessage(cell, IsPower);
        }
    }

    /// <summary>
    /// Posts "member marked this cell" to league chat and shows a prompt; when isDel is true
    /// nothing is sent.
    /// </summary>
    public void SendLeaueMessage(GlobalWarCell cell, bool IsPower, bool isDel = false)
    {

        //发送联盟聊天信息
        if (!isDel)
        {
            // The [0E5A14]...[-] pairs are NGUI color tags that tint the member name and
            // coordinates in the chat line.
            string content = string.Format(MultiLanguageUtil.ConvertLanguage("联盟成员[0E5A14]{0}[-]标记了位于{1}[0E5A14]{2}[-]"),
                                           SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.UName, cell.GetAreaName(),GlobalWarCellWorld.ConvertServerIdToLogicPos(cell.GetCellId()));

            LeagueChat leaguechat = new LeagueChat();
            leaguechat.Content = content;
            MemoryStream stream = new MemoryStream();
            LeagueChat.Serialize(stream, leaguechat);
            SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.LeagueChat, stream);

            string popinfo = string.Empty;
            // The prompt mentions the league collection only when IsPower is true, that is, when
            // the caller had collect permission.
            if (IsPower)
            {
                popinfo = MultiLanguageUtil.ConvertLanguage("已收藏至联盟坐标，并发布到联盟频道");
            }
            else
            {
                popinfo = MultiLanguageUtil.ConvertLanguage("已发布到联盟频道");
            }

            SingletonMgr.GetPop().PopPrompt(popinfo);
        }
    }

    //是否到攻城时间
    bool IsOpenTime(GlobalWarCell cell)
    {
        WorldCastle dconfigWorldCastle = TDRoot.getTable("WorldCastle").GetStruct<WorldCastle>(cell.GetWorldCityId());


        long openTime = SingletonMgr.GetDataPool().m_CountryWarOpenTime;

        long curTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        long limitAtkTime = openTime + dconfigWorldCastle.LimitOpentime * 60 * 60 * 1000;

        long dValue = limitAtkTime - curTime;

        // Any time still left before that moment means the castle is not open yet.
        if (dValue > 0)
        {
            return false;
        }
        return true;
    }

}
