/*
 * Builds and drives the login screen. Awake looks up the child widgets and attaches click
 * handlers, then loads the server list and the announcement. Each is fetched over HTTP, or rebuilt
 * from the cached FrameUtil.m_getServerDataPojo and PlayerPrefs when those already exist. The
 * server list becomes sorted ServerInfoData entries, and a server is preselected through
 * SelectServer, which writes its connection fields into DataPool and CommonUseConfig.m_serverHttp.
 * Starting the game first checks the selected server's state, then fetches per-server feature
 * switches into CommonUseConfig and GameConfig, and only then reinitialises the data singletons
 * and connects. InitRely must run before the server data is parsed, because SelectServer writes
 * into ServerInfo_lbl.
 */
using System;
using System.Collections.Generic;
using Tuner.Resource;
using UnityEngine;

/// <summary>
/// Registers itself with the ESC stack in Awake, so CallWhenEsc quits the application while this
/// screen is on top; the entry is popped once the start-game request has completed.
/// </summary>
public class LoginUIManagerNew : Tuner.SingletonCMono<LoginUIManagerNew>, IEscHandler
{
    /// <summary>
    /// Prefab path of the server-selection panel that ClickChangeServer instantiates as a sibling
    /// of this screen.
    /// </summary>
    private string ServerUIPath = "ui/Login/ServerInfoUIManager";

    /// <summary>
    /// Server currently chosen for login. It is only assigned in SelectServer and stays null until
    /// a server has been picked, which ClickStartGame checks before going further.
    /// </summary>
    public ServerInfoData m_Data;

    private GameObject ChangeServer_Btn;

    private GameObject Announce_Btn;

    private GameObject UserCenter_Btn;

    private GameObject StartGame_Btn;

    private GameObject m_connectServiceBtn;

    private UIGrid m_BottomGrid;

    private GameObject m_migrateButton;

    private UILabel ServerInfo_lbl;

    private UILabel Version_lbl;

    private UILabel m_copyrightLabel;

    private Transform m_Trans;

    /// <summary>
    /// Every server from the server-list response, sorted by ServerInfoDataComparer. It is null
    /// until ParsingServerInfo runs, and ClickChangeServer does nothing while it is null or empty.
    /// </summary>
    private List<ServerInfoData> m_DataList;

    /// <summary>
    /// Localised announcement text that ClickAnnounce shows. It stays empty until GetAnnounce or
    /// CheckAnnounce fills it.
    /// </summary>
    private string m_AnnounceMessage = string.Empty;

    /// <summary>
    /// Server-list request URL, kept so the error prompts in VersionHttpCallback can show which
    /// request failed.
    /// </summary>
    private string m_cacheUrl = string.Empty;

    private GameObject m_singleGameButton;

    private GameObject m_gameRecordButton;

    private GameObject m_netGameButton;

    private UITexture m_Logo_tex;

    private UITexture m_backGroundTex;

    public LoginUIManagerNew()
    {
        // Constructor and finalizer only record memory samples and allocation counts for this
        // type.
        MemoryStatisticMgr.Sample("=========>>>>>>>>>>   LoginUIManagerNew Construct   <<<<<<===========================");
        StatAlloc.New("LoginUIManagerNew");
    }

    ~LoginUIManagerNew()
    {
        MemoryStatisticMgr.Sample("=========>>>>>>>>>>   LoginUIManagerNew Destruct   <<<<<<===========================");
        StatAlloc.Delete("LoginUIManagerNew");
    }

    private void Awake()
    {
        // The singleton instance is set before any other setup, and OnDestroy clears it again.
        _instance = this;
        gameObject.AddComponent<LoginUIManagerForSdk>();
        // m_Trans must be cached before InitRely, because every child lookup there searches under
        // it.
        m_Trans = transform;
        InitRely();
        // GetServerData and GetAnnounce both either start asynchronous HTTP requests or fill from
        // cached data right away. Any results that depend on the network therefore arrive after
        // Awake has returned.
        GetServerData();
        GetAnnounce();
        // For every SDK type except enBradeniaAndroid, the user check is deferred to the end of
        // the first frame rather than being run inside Awake.
        if (CommonUseConfig.m_sdkType != ESdkType.enBradeniaAndroid)
        {
            StartCoroutine(ICheckUser());
        }
        FrameUtil.GetSDKSpecialBase().LoadLoginPanel(gameObject);
        MemoryStatisticMgr.Sample("loginuimanager awake");
        BackGroundAndEffect backGroundAndEffect = GetBackGroundAndEffect();
        SetYunEffect(backGroundAndEffect.m_effect);
        // m_backGroundTex is only assigned in InitRely, so this line depends on InitRely having
        // run above.
        m_backGroundTex.mainTexture = ResourcesWrapper.Load(backGroundAndEffect.m_backGround) as Texture;

        // Paired with the PopESC call in LoadServerSpecialConfigCallback.
        SingletonMgr.GetJumpTo().PushESC(gameObject, this);
        PrefabCacheMgr.CacheSwitchSceneUIMgr();
    }

    /// <summary>
    /// Chooses the background texture and the cloud effect from the DressingPage table, keyed by
    /// the client version times 100 rounded to the nearest integer. For example, version 1.25 looks
    /// up row 125.
    /// </summary>
    private BackGroundAndEffect GetBackGroundAndEffect()
    {
        int verionTd = GUtil.ToNearInt(CommonUseConfig.m_Version * 100);
        TDStruct.DressingPage dressingPageInfo = Tuner.Data.TDRoot.getTable("DressingPage").GetStruct<TDStruct.DressingPage>(verionTd);
        // A picture field that is empty, or that reads "null" in any letter case, counts as
        // absent, and the built-in default texture and login effect are used instead.
        if (!string.IsNullOrEmpty(dressingPageInfo.picture) && dressingPageInfo.picture.ToLower() != "null" )
        {
            return new BackGroundAndEffect
            {
                m_backGround = dressingPageInfo.picture,
                m_effect = dressingPageInfo.effect
            };
        }

        return new BackGroundAndEffect
        {
            m_backGround = "texture/DressingPage/xuanfu1",
            m_effect = EffectConfig.m_Login_
        };
    }

    private void Start()
    {
        // Adjusts the camera named UICamera and adds its backdrop before any language-specific
        // textures are applied.
        Camera uiCamera = GameObject.Find("UICamera").GetComponent<Camera>();
        FrameUtil.AdjustmentCamera(uiCamera);
        FrameUtil.AddDiBan(uiCamera);

        SingletonMgr.GetSoundMgr().PlayBgMusic(Tuner.Data.TDRoot.getTable("resources").GetStruct<TDStruct.resources>(4).resource);
        m_Logo_tex.mainTexture = UITools.LoadLogo(CommonUseConfig.m_Language);

        //根据语言显示角色图片 loadpicturecontent
        Texture texure = null;
        // Only these four languages have their own character background. For any other language,
        // the textures already on the prefab are kept.
        switch (CommonUseConfig.m_Language)
        {
            case ELanguage.enZh_cn:
                texure = Resources.Load("texture/res_ch/bg") as Texture;
                break;

            case ELanguage.enEn:
                texure = Resources.Load("texture/res_en/bg") as Texture;
                break;

            case ELanguage.enZh_TW:
                texure = Resources.Load("texture/res_ct/bg") as Texture;
                break;

            case ELanguage.enJa_JP:
                texure = Resources.Load("texture/res_jp/bg") as Texture;
                break;

            default:
                break;
        }

        // The same texture goes to both the "di" and the "bg" children, and a missing child is
        // skipped.
        if (texure != null)
        {
            GameObject obj = FrameUtil.FindGameObjectInChildren("di", transform);
            if (obj != null)
            {
                obj.GetComponent<UITexture>().mainTexture = texure;
            }
            obj = FrameUtil.FindGameObjectInChildren("bg", transform);
            if (obj != null)
            {
                obj.GetComponent<UITexture>().mainTexture = texure;
            }
        }
    }

    private void OnDestroy()
    {
        _instance = null;
        // Also triggers unloading of unused assets when the login screen is destroyed.
        ClearUnLoadUnUseAesset.UnLoadUnUseAesset();
    }

    /// <summary>
    /// ESC handler for this screen, registered in Awake. Pressing back here quits through the
    /// shared quit handler.
    /// </summary>
    public void CallWhenEsc()
    {
        FrameUtil.GetQuitHandler().Quit();
    }

    /// <summary>
    /// Requests the effect as an asset bundle asynchronously. The result arrives in
    /// LoadUIEffectYunCallBack, with this GameObject passed as the owner.
    /// </summary>
    public void SetYunEffect(string mEff)
    {
        string url = Tuner.LocationHelper.GetLoadFileURL(mEff);
        FrameUtil.GetResRoot().AddRequestCheckCallback(url, "ab", LoadUIEffectYunCallBack, gameObject, null);
    }

    /// <summary>
    /// On success, the loaded bundle object is instantiated under this screen, and the instance and
    /// all its descendants are put on layer 8. On failure, only the error code is logged and no
    /// effect is shown.
    /// </summary>
    public void LoadUIEffectYunCallBack(string url, object value, E_Resource_ErrorCode result, string message, object param)
    {
        if (result == E_Resource_ErrorCode.enSuccess)
        {
            GameObject bundle = value as GameObject;
            GameObject m_Eff = UITools.InstantiateGameObject(bundle, gameObject.transform, true, true);
            m_Eff.layer = 8;
            List<GameObject> _list = GUtil.GetAllChildRecursiveNew(m_Eff.transform);
            foreach (GameObject go in _list)
            {
                go.layer = 8;
            }
        }
        else
        {
            Debug.LogError("LoadUICallBack error " + result);
        }
    }

    /// <summary>
    /// Coroutine started from Awake that waits for the end of the frame before asking the SDK
    /// component added in Awake to check the user.
    /// </summary>
    private System.Collections.IEnumerator ICheckUser()
    {
        yield return new WaitForEndOfFrame();
        gameObject.GetComponent<LoginUIManagerForSdk>().CheckUser();
    }

    /// <summary>
    /// Finds the widgets by child name, attaches a UIEventTrigger with a click delegate to each
    /// button, and sets visibility from the SDK type, the language, the editor check and the
    /// configuration. A required child that is missing makes the lookups that follow fail.
    /// </summary>
    public override void InitRely()
    {
        ServerInfo_lbl = GUtil.FindGameObjectInChildren("ServerInfo", m_Trans).GetComponent<UILabel>();
        Version_lbl = GUtil.FindGameObjectInChildren("version", m_Trans).GetComponent<UILabel>();
        m_copyrightLabel = GUtil.FindGameObjectInChildren("copyrightLabel", m_Trans).GetComponent<UILabel>();
        m_BottomGrid = GUtil.FindGameObjectInChildren("BottomGrid", m_Trans).GetComponent<UIGrid>();
        if (!((CommonUseConfig.m_sdkType == ESdkType.enNHNIOS || CommonUseConfig.m_sdkType == ESdkType.enPRIVILIXAndroid || CommonUseConfig.m_sdkType == ESdkType.enOtaku) && CommonUseConfig.m_Language == ELanguage.enZh_TW))
        {
            m_copyrightLabel.gameObject.SetActive(false);
        }
        m_Logo_tex = GUtil.FindGameObjectInChildren("Logotex", m_Trans).GetComponent<UITexture>();
        m_backGroundTex = GUtil.FindGameObjectInChildren("BackgroundTex", m_Trans).GetComponent<UITexture>();

        ChangeServer_Btn = GUtil.FindGameObjectInChildren("ChangeServer", m_Trans);
        UIEventTrigger changeServerEt = ChangeServer_Btn.AddComponent<UIEventTrigger>();
        EventDelegate changeServerEd = new EventDelegate(ClickChangeServer);
        changeServerEt.onClick.Add(changeServerEd);

        Announce_Btn = GUtil.FindGameObjectInChildren("Announce", m_Trans);
        UIEventTrigger announceEv = Announce_Btn.AddComponent<UIEventTrigger>();
        EventDelegate announceEd = new EventDelegate(ClickAnnounce);
        announceEv.onClick.Add(announceEd);

        UserCenter_Btn = GUtil.FindGameObjectInChildren("UserCenter", m_Trans);
        UIEventTrigger usrCenterEv = UserCenter_Btn.AddComponent<UIEventTrigger>();
        EventDelegate ucetEd = new EventDelegate(ClickUserCenter);
        usrCenterEv.onClick.Add(ucetEd);
        // The user-centre button is hidden for these four SDK types but keeps its click handler.
        if (CommonUseConfig.m_sdkType == ESdkType.enPRIVILIXAndroid || CommonUseConfig.m_sdkType == ESdkType.enNHNIOS ||
            CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroidHk || CommonUseConfig.m_sdkType == ESdkType.enOtaku)
        {
            UserCenter_Btn.SetActive(false);
        }

        StartGame_Btn = GUtil.FindGameObjectInChildren("StartGame", m_Trans);
        UIEventTrigger startGameEv = StartGame_Btn.AddComponent<UIEventTrigger>();
        EventDelegate startGameEd = new EventDelegate(ClickStartGame);
        startGameEv.onClick.Add(startGameEd);

        //获取测试局入口，测试用，打包的时候关掉
        m_singleGameButton = GUtil.FindGameObjectInChildren("SingleGame", m_Trans);
        // The single-game button is always hidden here, and no click handler is attached to it in
        // this method.
        m_singleGameButton.SetActive(false);

        //录像播放
        m_gameRecordButton = GUtil.FindGameObjectInChildren("GameRecord", m_Trans);
        // The record-playback and net-game buttons are visible only in the editor, but their click
        // handlers are attached either way.
        if (FrameUtil.IsEditor())
        {
            m_gameRecordButton.gameObject.SetActive(true);
        }
        else
        {
            m_gameRecordButton.gameObject.SetActive(false);
        }
        UIEventTrigger m_gameRecordEvent = m_gameRecordButton.AddComponent<UIEventTrigger>();
        EventDelegate m_gameRecordEventDelegate = new EventDelegate(OnWatchRecordButton);
        m_gameRecordEvent.onClick.Add(m_gameRecordEventDelegate);

        m_netGameButton = GUtil.FindGameObjectInChildren("NetGame", m_Trans);
        if (FrameUtil.IsEditor())
        {
            m_netGameButton.gameObject.SetActive(true);
        }
        else
        {
            m_netGameButton.gameObject.SetActive(false);
        }
        UIEventTrigger m_netGameEvent = m_netGameButton.AddComponent<UIEventTrigger>();
        EventDelegate m_netGameEventDelegate = new EventDelegate(ClickNetGame);
        m_netGameEvent.onClick.Add(m_netGameEventDelegate);

        m_migrateButton = GUtil.FindGameObjectInChildren("DataMigrate", m_Trans);
        // The data-migration button is always hidden and gets no click handler.
        m_migrateButton.gameObject.SetActive(false);

        if (GameConfig.CanShowVersionInfo())
        {
            Version_lbl.gameObject.SetActive(true);
            Version_lbl.text = CommonUseConfig.GetDebugVersionInfo();
        }
        else
        {
            Version_lbl.gameObject.SetActive(false);
        }

        m_connectServiceBtn = GUtil.FindGameObjectInChildren("ConnectService", transform);
        UIEventTrigger connectServiceEv = m_connectServiceBtn.AddComponent<UIEventTrigger>();
        EventDelegate connectServiceEd = new EventDelegate(ClickConnectService);
        connectServiceEv.onClick.Add(connectServiceEd);
        // Whether the customer-service button appears is decided by the SDK-specific object.
        if (FrameUtil.GetSDKSpecialBase().IsLoginUIShowConnectService())
        {
            m_connectServiceBtn.gameObject.SetActive(true);
        }
        else
        {
            m_connectServiceBtn.gameObject.SetActive(false);
        }

        // Repositioning runs last, after all the visibility changes above, so the bottom row is
        // laid out with its final set of buttons.
        m_BottomGrid.Reposition();
    }


    /// <summary>
    /// For the two 6Wave SDK types, the start button is re-evaluated every frame. It is enabled
    /// exactly while CommonUseConfig.playAccount is non-empty, so it follows the account as it is
    /// set or cleared.
    /// </summary>
    private void Update()
    {
        if(CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroid || CommonUseConfig.m_sdkType == ESdkType.en6WaveIos)
        {
            if(string.IsNullOrEmpty(CommonUseConfig.playAccount))
            {
                StartGame_Btn.GetComponent<UIButton>().isEnabled = false;
            }
            else
            {
                StartGame_Btn.GetComponent<UIButton>().isEnabled = true;
            }
        }
    }

    /// <summary>
    /// Builds the recent-server list for the selection panel. The comma-separated "SelectServerID"
    /// preference is split, and only its first five entries (indices 0 through 4) are kept.
    /// </summary>
    public void ClickChangeServer()
    {
        if (m_DataList == null || m_DataList.Count == 0)
            return;

        DataPool.idsList.Clear();
        List<ServerInfoData> adataList = new List<ServerInfoData>();

        string ids = PlayerPrefs.GetString("SelectServerID");
        string[] values = ids.Split(',');
        for (int i = 0; i < values.Length; i++)
        {
            if (i <= 4)
                DataPool.idsList.Add(values[i]);
        }

        for (int i = 0; i < DataPool.idsList.Count; i++)
        {
            for (int j = DataPool.idsList.Count - 1; j > i; j--)
            {
                if (DataPool.idsList[i] == DataPool.idsList[j])
                {
                    DataPool.idsList.RemoveAt(i);
                }
            }
        }

        // Recent servers are collected in the order of DataPool.idsList. Saved IDs that match no
        // current server are dropped.
        for (int i = 0; i < DataPool.idsList.Count; i++)
        {
            for (int j = 0; j < m_DataList.Count; j++)
            {
                if (DataPool.idsList[i] == m_DataList[j].ServerId)
                {
                    adataList.Add(m_DataList[j]);
                }
            }
        }

        GameObject mgo = UITools.InstantiateGameObject(ServerUIPath, m_Trans.parent, true, true);
        // The panel receives both the full list and the recent list.
        mgo.AddComponent<ServerInfoUIManager>().Init(m_DataList, adataList);
    }

    public void ClickAnnounce()
    {
        GameObject mgo = UITools.InstantiateGameObject("ui/Login/AnnounceUIManager", m_Trans.parent, true, true);
        // Shows the current m_AnnounceMessage, which may still be empty if no announcement has
        // arrived yet. The title and close-button labels go through ConvertLanguage.
        mgo.AddComponent<AnnounceUIManager>().Init(m_AnnounceMessage, "公     告".ConvertLanguage(), "关 闭".ConvertLanguage(), null, null);
    }

    public void ClickUserCenter()
    {
        FrameUtil.GetSDKSpecialBase().ClickUserCenter();
    }

    public void ClickConnectService()
    {
        FrameUtil.GetSDKSpecialBase().ClickConnectService();
    }

    /// <summary>
    /// Start-game flow. In the editor, an empty account stops immediately with a prompt. When a
    /// test server IP is configured, all server checks are skipped and the client connects straight
    /// to the test server. Otherwise a server must be selected, its state must not be 4 or 5, and
    /// an account must exist before the feature-switch request is sent.
    /// </summary>
    public void ClickStartGame()
    {
        if (FrameUtil.IsEditor() && string.IsNullOrEmpty(CommonUseConfig.playAccount))
        {
            Debug.Log("没有用户名 no user");
            SingletonMgr.GetPop().PopPrompt("没有用户名".ConvertLanguage());
            return;
        }

        // The platform ID is filled lazily from the SDK object the first time it is missing.
        if (string.IsNullOrEmpty(CommonUseConfig.m_playPlatform))
        {
            CommonUseConfig.m_playPlatform = FrameUtil.GetSDKSpecialBase().GetPlatformId();
        }
        //点击开始游戏音效
        if (CommonUseConfig.m_testServerIp == string.Empty)
        {
            SingletonMgr.GetSoundMgr().PlayUISound(SoundConfig.m_StartGame, false);
            if (m_Data == null)
            {
                Debug.Log(">>>>>>>> 请选择服务器 select server");
                SingletonMgr.GetPop().PopWindow(m_Trans.parent, "请选择服务器".ConvertLanguage(), null, null, null);

                return;
            }

            // In the editor, the server-state checks run only when
            // CommonUseConfig.m_checkServerState is set. Outside the editor they always run.
            if (FrameUtil.IsEditor())
            {
                if (CommonUseConfig.m_checkServerState)
                {
                    // 2015/7/16 添加enMaintenance判断
                    if (m_Data.ServerState == 4)
                    {
                        Debug.Log(">>>>>>>> 服务器维护中，请关注公告 enMaintenance");
                        SingletonMgr.GetPop().PopWindow(transform, "服务器维护中，请关注公告".ConvertLanguage(), new PopWindow.CallYes(ReLogin), null, null);

                        return;
                    }
                    // 运营时间设置
                    if (m_Data.ServerState == 5)
                    {
                        Debug.Log(">>>>>>>> 时间未到 enNotYet");
                        SingletonMgr.GetPop().PopWindow(transform, m_Data.message, new PopWindow.CallYes(ReLogin), null, null);
                        return;
                    }
                }
            }
            else
            {
                if (m_Data.ServerState == 4)
                {
                    Debug.Log(">>>>>>>> 服务器维护中，请关注公告 enMaintenance");
                    SingletonMgr.GetPop().PopWindow(transform, "服务器维护中，请关注公告".ConvertLanguage(), new PopWindow.CallYes(ReLogin), null, null);

                    return;
                }
                // 运营时间设置
                if (m_Data.ServerState == 5)
                {
                    Debug.Log(">>>>>>>> 时间未到 enNotYet");
                    SingletonMgr.GetPop().PopWindow(transform, m_Data.message, new PopWindow.CallYes(ReLogin), null, null);
                    return;
                }
            }

            // With no account, the SDK object handles the situation and the connection is not
            // started.
            if (string.IsNullOrEmpty(CommonUseConfig.playAccount))
            {
                Debug.Log(">>>>>>>>  playAccount == null");
                FrameUtil.GetSDKSpecialBase().StartGamePlayerAccoutEmpty();
                return;
            }

            // The query carries the channel, version, server ID, platform ID and account. The UTC
            // file-time timestamp makes each request URL differ.
            string specialConfigUrl = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/server/serverFunctionOpenInfo?" + "channelId=" + CommonUseConfig.m_Channel + "&version=" + CommonUseConfig.m_Version + "&serverId=" + DataPool.s_ServerID + "&platFormId=" + FrameUtil.GetSDKSpecialBase().GetPlatformId() + "&platFormUID=" + CommonUseConfig.playAccount + "&timeStamp=" + System.DateTime.Now.ToFileTimeUtc();

            // The connection is started in LoadServerSpecialConfigCallback, after this request
            // returns.
            FrameUtil.GetHttpPost().SendHttp(specialConfigUrl, LoadServerSpecialConfigCallback, true);
        }
        else
        {
            // Test-server path: connection fields come from the configuration instead of m_Data,
            // and the client connects without the feature-switch request.
            DataPool.serverIP = CommonUseConfig.m_testServerIp;
            DataPool.serverName = CommonUseConfig.m_testServerName;
            DataPool.serverPort = CommonUseConfig.m_testPort;
            DataPool.s_ServerID = CommonUseConfig.m_testServerId.ToString();
            CommonUseConfig.m_serverHttp = "http://" + DataPool.serverIP + ":" + DataPool.serverPort + "/AppInterface";
            SingletonMgr.GetSingletonMgr().ReInitDataSingleton();
            SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isStart = true;
            SingletonMgr.GetLoginLogic().Connect();
        }
        // Reached on both connecting paths, but never after an early return.
        SingletonMgr.GetSoundMgr().PlayUISound("biu2", false);
    }

    /// <summary>
    /// Copies the server's feature switches into CommonUseConfig and GameConfig. Integer flags are
    /// compared with 1, so for example useVIP 1 gives true and 0 or 2 gives false; the other fields
    /// are copied unchanged. Parse errors are logged and the switches keep their previous values.
    /// </summary>
    private void LoadServerSpecialConfigCallback(bool isSuccess, byte[] data)
    {
        if (isSuccess)
        {
            // 对特殊开关进行赋值
            try
            {
                string loadServerConfigJson = System.Text.Encoding.UTF8.GetString(data);
                LoadServerConfig loadServerConfig = LitJson.JsonMapper.ToObject<LoadServerConfig>(loadServerConfigJson);
                if (loadServerConfig != null)
                {
                    CommonUseConfig.m_IsSellMonthCard = loadServerConfig.useMonthCard == 1;
                    CommonUseConfig.m_isUseVip = loadServerConfig.useVIP == 1;
                    CommonUseConfig.m_isUseCdKey = loadServerConfig.useCDKey == 1;

                    GameConfig.leagueFuncState = loadServerConfig.leagueFuncState;
                    GameConfig.globalWarFuncState = loadServerConfig.globalWarFuncState;
                    GameConfig.familyWarFuncState = loadServerConfig.familyWarFuncState;
					GameConfig.flee = loadServerConfig.flee;
                    GameConfig.lobiFuncState = loadServerConfig.lobiState == 1;
                    GameConfig.facebookState = loadServerConfig.fackbookState == 1;
                    GameConfig.financeSwitchState = loadServerConfig.financeSwitchState;
                    GameConfig.leagueOwnerNotJoinLeagueCanAtk = loadServerConfig.leagueOwnerNotJoinLeagueCanAtk;
                    GameConfig.facebookAndMonthCardState = loadServerConfig.facebookAndMonthCardState;
                    GameConfig.rechargeState = loadServerConfig.rechargeState;
                    GameConfig.leagueWar = loadServerConfig.leagueWar == 1;
                    GameConfig.m_useBindTwtterReward = loadServerConfig.useBindingTwitterReward == 1;
                    GameConfig.m_netErrorShowAddress = loadServerConfig.showNetErrorAddr == 1;
                    GameConfig.showDrawCard = loadServerConfig.showDrawCard;
                    GameConfig.BinGoNovice = loadServerConfig.BinGoNovice;
                }
                else
                {
                    Debug.LogError("loadServerConfig == null " + loadServerConfigJson);
                }

            }
            catch (System.Exception ex)
            {
                Debug.LogException(ex);
            }
        }

        // Runs whether the request succeeded or failed: data singletons are reinitialised, the
        // start flag is set, the connection begins, and this screen leaves the ESC stack.
        SingletonMgr.GetSingletonMgr().ReInitDataSingleton();
        SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isStart = true;
        SingletonMgr.GetLoginLogic().Connect();
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }

    /// <summary>
    /// Editor or test entry points: each reinitialises the data singletons, switches
    /// GameConfig.IsNetMode off, sets the start flag, and hands control to the test battle helper.
    /// </summary>
    public void ClickSingleGame()
    {
        SingletonMgr.GetSingletonMgr().ReInitDataSingleton();
        GameConfig.IsNetMode = false;
        SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isStart = true;
        SingletonMgr.GetTestBattleHelper().SingleGame();
    }

    public void ClickNetGame()
    {
        SingletonMgr.GetSingletonMgr().ReInitDataSingleton();
        GameConfig.IsNetMode = false;
        SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isStart = true;
        SingletonMgr.GetTestBattleHelper().NetPvpTest();
    }

    private void OnWatchRecordButton()
    {
        //放一份战斗数据做播放用
        SingletonMgr.GetSingletonMgr().ReInitDataSingleton();
        GameConfig.IsNetMode = false;
        SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isStart = true;
        // Playback uses a fixed battle-record JSON path passed through ConvertLanguage, then
        // enters through the same SingleGame call as the single-game button.
        CommonUseConfig.m_battleDataJson = "/Assets/battleRecord/白夜叉竞技场1.json".ConvertLanguage();
        SingletonMgr.GetTestBattleHelper().SingleGame();
    }

    public void SelectServer(ServerInfoData adata)
    {
        m_Data = adata;
        ServerInfo_lbl.text = adata.ServerNum + "    " + adata.ServerName;

        Debug.Log("SelectServer " + adata.Ip + " " + adata.Port);
        if (CommonUseConfig.m_testServerIp == string.Empty)
        {
            DataPool.serverIP = m_Data.Ip;
            DataPool.serverName = m_Data.ServerName;
            DataPool.serverPort = m_Data.Port;
            DataPool.serverVersion = m_Data.m_serverVersion;
            // Any non-zero canCompress turns message compression on. For example, 0 gives false
            // and 2 gives true.
            DataPool.s_useMessageZip = !(m_Data.m_canCompress == 0);
            DataPool.serverinternational = m_Data.m_international;

            DataPool.s_ServerID = m_Data.ServerId;
            CommonUseConfig.m_serverHttp = "http://" + DataPool.serverIP + ":" + DataPool.serverPort + "/AppInterface";
        }
        else
        {
            DataPool.serverIP = CommonUseConfig.m_testServerIp;
            DataPool.serverName = CommonUseConfig.m_testServerName;
            DataPool.serverPort = CommonUseConfig.m_testPort;
            DataPool.s_ServerID = CommonUseConfig.m_testServerId.ToString();
            CommonUseConfig.m_serverHttp = "http://" + DataPool.serverIP + ":" + DataPool.serverPort + "/AppInterface";
        }
    }

    /// <summary>
    /// Both methods take an object parameter, matching the popup confirm callbacks such as
    /// PopWindow.CallYes that ClickStartGame passes.
    /// </summary>
    public void ReLogin(object value)
    {
        FrameUtil.GetSDKSpecialBase().ReLogin();
    }

    public void CancelLogin(object value)
    {
        FrameUtil.GetQuitHandler().Quit();
    }

    /// <summary>
    /// Preselects a server after the list is parsed. If a "LastServerId" preference exists, the
    /// matching server is selected. The loop does not break, so when IDs repeat, the last match
    /// wins, and no match leaves the selection unchanged. Without a saved ID, the first entry of
    /// the sorted list is selected.
    /// </summary>
    private void CheckLastLoginServer()
    {
        string mLastServerId = PlayerPrefs.GetString("LastServerId");
        if (!string.IsNullOrEmpty(mLastServerId))
        {//有登录值
             
            try
            {
                ServerInfoData sid = null;

                if (m_DataList != null && m_DataList.Count > 0)
                {
                    for (int i = 0; i < m_DataList.Count; i++)
                    {
                        if (mLastServerId.Equals(m_DataList[i].ServerId))
                        {
                            sid = m_DataList[i];
                        }
                    }
                }

                if (sid != null)
                {
                    SelectServer(sid);
                }
            }
            catch(Exception e)
            {
                Debug.Log(e);
            }
        }
        else
        {//无登录值
            ServerInfoData sid = null;                                //数据一定是按照排序排列的
            if (m_DataList != null && m_DataList.Count > 0)
            {
                sid = m_DataList[0];
            }

            if (sid != null)
            {
                SelectServer(sid);
            }
        }
    }

    /// <summary>
    /// The server list is fetched only once per FrameUtil.m_getServerDataPojo lifetime. When that
    /// cached response already exists, for example on a later visit to this screen, it is parsed
    /// directly without a request.
    /// </summary>
    private void GetServerData()
    {
        if (FrameUtil.m_getServerDataPojo == null)
        {
            m_cacheUrl = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/server/serverdata?" + "channelId=" + CommonUseConfig.m_Channel + "&version=" + CommonUseConfig.m_Version + "&timeStamp=" + System.DateTime.Now.ToFileTimeUtc();
            FrameUtil.GetHttpPost().SendHttp(m_cacheUrl, VersionHttpCallback, true);
        }
        else
        {
            ParsingServerInfo();
        }
    }

    /// <summary>
    /// A failed request returns silently and no list is built. A response that parses to null, or
    /// that has no server entries, shows a prompt containing the request URL, and confirming the
    /// prompt quits the application.
    /// </summary>
    private void VersionHttpCallback(bool isSuccess, byte[] data)
    {
        if (!isSuccess)
            return;

        string serverListJson = System.Text.Encoding.UTF8.GetString(data);

        FrameUtil.m_getServerDataPojo = LitJson.JsonMapper.ToObject<GetServerDataPojo>(serverListJson);

        //解析服务器数据出错
        if (FrameUtil.m_getServerDataPojo == null)
        {
            SingletonMgr.GetPop().PopReminderUnderUIRoot(m_cacheUrl + "SingletonMgr.m_getServerDataPojo为空".ConvertLanguage(),
                                                             new PopReminderBox.CallYes(SureKnowVersionError));

            return;
        }
        if (FrameUtil.m_getServerDataPojo.serverInfoPojo == null)
        {
            SingletonMgr.GetPop().PopReminderUnderUIRoot(m_cacheUrl + "SingletonMgr.m_getServerDataPojo.serverInfoPojo为空".ConvertLanguage(),
                                                             new PopReminderBox.CallYes(SureKnowVersionError));

            return;
        }
        // The response is stored globally before it is validated and handled, so later screens
        // reuse it through GetServerData and GetAnnounce.
        CheckVersion.HandleServerDataPojo(FrameUtil.m_getServerDataPojo);

        ParsingServerInfo();
    }

    private void SureKnowVersionError()
    {
        Application.Quit();
    }

    /// <summary>
    /// Converts each ServerInfoPojo into a ServerInfoData, sorts the list, preselects a server, and
    /// publishes the list as SingletonMgr.ServerListData. If an exception is thrown, it is logged
    /// and the steps after the failing one are skipped.
    /// </summary>
    private void ParsingServerInfo()
    {
        try
        {
            m_DataList = new List<ServerInfoData>();

            foreach (ServerInfoPojo info in FrameUtil.m_getServerDataPojo.serverInfoPojo)
            {
                ServerInfoData data = new ServerInfoData();
                data.Ip = info.ip;
                // The port is narrowed to ushort, so values above 65535 wrap around. For example,
                // 70000 becomes 4464.
                data.Port = (ushort)(info.port);
                data.ServerNum = info.GetMultiLanguageServerNum();
                data.ServerName = info.GetMultiLanguageServerName();
                data.ServerState = info.serverState;
                data.serverStateStr = info.serverStateStr;
                data.ServerId = info.serverId.ToString();
                data.message = info.GetMultiLanguageMessage();
                data.m_index = info.clientDisSort;
                data.m_serverVersion = info.serverVersion;
                data.m_canCompress = info.canCompress;
                data.m_international = info.international;
                m_DataList.Add(data);
            }

            m_DataList.Sort(new ServerInfoDataComparer());
            CheckLastLoginServer();
            SingletonMgr.ServerListData = m_DataList;
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    /// <summary>
    /// The announcement is requested when no server data is cached yet, when no version has been
    /// stored, or when the stored version differs from the server data's announceVersion. Only when
    /// the versions match is it rebuilt from the four language texts kept in PlayerPrefs, without a
    /// request.
    /// </summary>
    private void GetAnnounce()
    {
        string announceUrl = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/server/clientAnnounce?" + "channelId=" + CommonUseConfig.m_Channel + "&timeStamp=" + System.DateTime.Now.ToFileTimeUtc();

        if (FrameUtil.m_getServerDataPojo == null)
        {
            FrameUtil.GetHttpPost().SendHttp(announceUrl, CheckAnnounce, true);
        }
        else
        {
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("AnnounceVersion")))
            {
                FrameUtil.GetHttpPost().SendHttp(announceUrl, CheckAnnounce, true);
            }
            else
            {
                string version = PlayerPrefs.GetString("AnnounceVersion");
                if (version != FrameUtil.m_getServerDataPojo.announceVersion)
                {
                    FrameUtil.GetHttpPost().SendHttp(announceUrl, CheckAnnounce, true);
                }
                else
                {
                    SingletonMgr.m_clientAnnounce = new ClientAnnounce();
                    string announceContent = PlayerPrefs.GetString("AnnounceContent");
                    string announceContent_tw = PlayerPrefs.GetString("AnnounceContent_tw");
                    string announceContent_jp = PlayerPrefs.GetString("AnnounceContent_jp");
                    string announceContent_en = PlayerPrefs.GetString("AnnounceContent_en");

                    SingletonMgr.m_clientAnnounce.announceVersion = version;
                    SingletonMgr.m_clientAnnounce.announce = announceContent;
                    SingletonMgr.m_clientAnnounce.announce_tw = announceContent_tw;
                    SingletonMgr.m_clientAnnounce.announce_jp = announceContent_jp;
                    SingletonMgr.m_clientAnnounce.announce_en = announceContent_en;

                    m_AnnounceMessage = SingletonMgr.m_clientAnnounce.GetMultiLanguageAnnounce();
                }
            }
        }
    }

    /// <summary>
    /// A failed request or a null parse result leaves m_AnnounceMessage unchanged. A first-seen or
    /// changed version opens the announcement automatically and stores the version and all four
    /// language texts in PlayerPrefs. An unchanged version only updates the message.
    /// </summary>
    private void CheckAnnounce(bool isSuccess, byte[] data)
    {
        if (!isSuccess)
            return;

        string adata = System.Text.Encoding.UTF8.GetString(data);
        SingletonMgr.m_clientAnnounce = LitJson.JsonMapper.ToObject<ClientAnnounce>(adata);

        if (SingletonMgr.m_clientAnnounce == null)
            return;

        if (string.IsNullOrEmpty(PlayerPrefs.GetString("AnnounceVersion")))
        {
            m_AnnounceMessage = SingletonMgr.m_clientAnnounce.GetMultiLanguageAnnounce();
            ClickAnnounce();
            PlayerPrefs.SetString("AnnounceVersion", SingletonMgr.m_clientAnnounce.announceVersion);
            PlayerPrefs.SetString("AnnounceContent", SingletonMgr.m_clientAnnounce.announce);
            PlayerPrefs.SetString("AnnounceContent_tw", SingletonMgr.m_clientAnnounce.announce_tw);
            PlayerPrefs.SetString("AnnounceContent_jp", SingletonMgr.m_clientAnnounce.announce_jp);
            PlayerPrefs.SetString("AnnounceContent_en", SingletonMgr.m_clientAnnounce.announce_en);
        }
        else
        {
            string version = PlayerPrefs.GetString("AnnounceVersion");
            if (version.Equals(SingletonMgr.m_clientAnnounce.announceVersion))
            {
                m_AnnounceMessage = SingletonMgr.m_clientAnnounce.GetMultiLanguageAnnounce();
            }
            else
            {
                m_AnnounceMessage = SingletonMgr.m_clientAnnounce.GetMultiLanguageAnnounce();
                ClickAnnounce();
                PlayerPrefs.SetString("AnnounceVersion", SingletonMgr.m_clientAnnounce.announceVersion);
                PlayerPrefs.SetString("AnnounceContent", SingletonMgr.m_clientAnnounce.announce);
                PlayerPrefs.SetString("AnnounceContent_tw", SingletonMgr.m_clientAnnounce.announce_tw);
                PlayerPrefs.SetString("AnnounceContent_jp", SingletonMgr.m_clientAnnounce.announce_jp);
                PlayerPrefs.SetString("AnnounceContent_en", SingletonMgr.m_clientAnnounce.announce_en);
            }
        }
    }

    /// <summary>
    /// Pair of resource paths returned by GetBackGroundAndEffect: the background texture and the
    /// effect bundle.
    /// </summary>
    private class BackGroundAndEffect
    {
        public string m_backGround = string.Empty;
        public string m_effect = string.Empty;
    }
}
