/*
 * Runs the client's login sequence and the player-data refreshes that follow it. Connect registers
 * event listeners once, initialises the client, and in HTTP mode reports success straight to
 * OnNetConnect, which sends a PlayerLogin built from account, device, version and server id.
 * OnLoginMessageCallback checks the reply's result and table version, then HandleLoginS2c asks for
 * player info through the full or no-push command, chosen by m_isInReLogin. Two handlers share
 * PlayerLoginGetInfo replies, split by m_isInAnotherDayCall: startup data versus a day-rollover
 * refresh. Connection failures go through ReLogin back into Connect, bounded by m_connectCounter.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Net;
using UnityEngine;
using Tuner.Data;

public class LoginLogic : MonoBehaviour
{
    /// <summary>
    /// Starting value of m_connectCounter. Connect decrements before it checks, so counts 4, 3, 2,
    /// 1 and 0 all proceed, and the sixth call without a success in between (count -1) shows the
    /// give-up popup instead.
    /// </summary>
    private const int RECONNECT_MAX_COUNT = 5;
    /// <summary>
    /// Sent with an empty body just before each full or no-push player-info request in
    /// GetPlayerInfo and ReGetPlayerInfo.
    /// </summary>
    private const int LOGIN_PREPARE_GET_INFO_CMD = 9999;
    /// <summary>
    /// Last result reported by the SocketConnect event. It starts as the generic SocketError value,
    /// so the give-up message still shows something if no connect result ever arrived.
    /// </summary>
    private SocketError m_socketError = SocketError.SocketError;
    /// <summary>
    /// Set by OnAnotherDayBegin. While it is true, OnGetPlayerInfoCallback ignores
    /// PlayerLoginGetInfo replies, and OnAnotherDayGetPlayerInfoCallback takes the next one and
    /// clears the flag.
    /// </summary>
    private bool m_isInAnotherDayCall;
    /// <summary>
    /// True while a reconnect is in progress. It sends HandleLoginS2c down the no-push path, and it
    /// is cleared by the no-push reply or when ReGetPlayerInfo sends nothing.
    /// </summary>
    private bool m_isInReLogin;
    /// <summary>
    /// OnApplicationFocus gets no focus argument and only toggles m_IsBackground. This flag seeds
    /// the toggle on the first call.
    /// </summary>
    private bool m_isFirstCallFocus = true;
    private bool m_IsBackground = false;
    private Msg.PlayerLoginS2C m_loginS2c;
    private Msg.PlayerLogin m_LoginData;
    /// <summary>
    /// Becomes true after the first successful connect. A later failure then passes false to
    /// ReLogin and is treated as a reconnect rather than a first login.
    /// </summary>
    public bool m_checkNetState;
    private float m_reConnectTimer;
    /// <summary>
    /// None during normal play. It is set to ServerStop, BlackAccount or OtherDeviceLogin when the
    /// server refuses or kicks the player, and it is reset to None on an accepted login.
    /// CheckNetState only acts while it is None.
    /// </summary>
    private ConnectState m_connectState = ConnectState.None;
    private int m_connectCounter = RECONNECT_MAX_COUNT;
    /// <summary>
    /// Guards listener registration in Connect. UnInit clears it so the next Connect registers the
    /// listeners again.
    /// </summary>
    private bool m_hasInit;

    public Msg.PlayerLogin LoginData
    {
        get
        {
            return m_LoginData;
        }
        set
        {
            m_LoginData = value;
        }
    }

    void Start()
    {
        
    }

    void OnDestroy()
    {
    }

    public void Connect()
    {
        // Listeners are registered only on the first Connect after start or UnInit, so retries and
        // ReLogin do not add duplicate callbacks.
        if (!m_hasInit)
        {
            m_hasInit = true;
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)EventID.SocketConnect, NetConnectCallback);
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.PlayerLogin, OnLoginMessageCallback);
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.PlayerLoginGetInfo, OnGetPlayerInfoCallback);
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)EventID.EventAnotherDayBegin, OnAnotherDayBegin);
            // A second listener for PlayerLoginGetInfo. Both handlers run for every reply, and
            // m_isInAnotherDayCall decides which of them uses the data.
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.PlayerLoginGetInfo, OnAnotherDayGetPlayerInfoCallback);
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.ClientGameOut, ClientOutGameCallback);
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.ClientGameIn, ClientInGameCallback);
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.PlayerLoginGetInfoNoPush, OnReConnectGetPlayerInfoCallback);
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.ServerNotify, OnServerStateNofity);
        }
        // Each call uses one attempt, including calls made through ReLogin. A successful connect
        // in OnNetConnect restores the count to 5.
        m_connectCounter--;
        if (m_connectCounter < 0)
        {
           
            // Shows m_socketError as the cause. Confirming the popup quits the application through
            // OnServerErrorYes.
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("无法连接到服务器，网络异常！" + m_socketError), OnServerErrorYes);
            return;
        }
        // Client Init runs before every attempt, retries included.
        SingletonMgr.GetClient().Init();
        
        if (!SingletonMgr.GetClient().IsHttp())
        {
            IPAddress ipAddress = null;
            // TryParse leaves ipAddress null when serverIP is not a literal address, so host names
            // fall through to the DNS lookup.
            IPAddress.TryParse(DataPool.serverIP, out ipAddress);
            if (null == ipAddress)
            {
                // The first address returned by DNS is the one logged.
                IPHostEntry hostEntry = Dns.GetHostEntry(DataPool.serverIP);
                IPAddress.TryParse(hostEntry.AddressList[0].ToString(), out ipAddress);
            }
            Debug.Log("connect server choose " + DataPool.serverIP + " " + ipAddress.ToString() + " " + DataPool.serverPort);
        }
        else
        {
            // HTTP mode has no socket to wait on, so success is reported at once, and login
            // proceeds within this call.
            NetConnectCallback(0, SocketError.Success);
        }
    }

    /// <summary>
    /// Mirrors every registration in Connect. If a listener is added there but not removed here, it
    /// stays attached and would be registered twice after the next Connect.
    /// </summary>
    public void UnInit()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventID.SocketConnect, NetConnectCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.PlayerLogin, OnLoginMessageCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.PlayerLoginGetInfo, OnGetPlayerInfoCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventID.EventAnotherDayBegin, OnAnotherDayBegin);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.PlayerLoginGetInfo, OnAnotherDayGetPlayerInfoCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.ClientGameOut, ClientOutGameCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.ClientGameIn, ClientInGameCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.PlayerLoginGetInfoNoPush, OnReConnectGetPlayerInfoCallback);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.ServerNotify, OnServerStateNofity);
        m_hasInit = false;
    }

    /// <summary>
    /// The payload is unboxed as int, so it must be a boxed int or a boxed SocketError.
    /// </summary>
    private void NetConnectCallback(int id, object value)
    {
        m_socketError = (System.Net.Sockets.SocketError)((int)value);
        OnNetConnect(m_socketError);
    }

    /// <summary>
    /// Unity does not call a method named OnUpdate, so its owner must call it each frame.
    /// </summary>
    public void OnUpdate()
    {
        CheckNetState(Time.deltaTime);
    }

    private void OnNetConnect(SocketError socketError)
    {
        if (socketError == SocketError.Success)
        {
            // Restores the full retry budget so a later drop gets five attempts again.
            m_connectCounter = 5;

            m_checkNetState = true;
            if (!SingletonMgr.GetClient().IsHttp())
            {

            }

            Msg.PlayerLogin loginData = new Msg.PlayerLogin();
            loginData.PlatformId = CommonUseConfig.m_playPlatform;
            loginData.PlatformUserId = CommonUseConfig.playAccount;
            loginData.DeviceInfo = new Msg.DeviceInfo();
            loginData.DeviceInfo.DeviceId = GameConfig.getDeviceId();
            loginData.DeviceInfo.DeviceModel = SystemInfo.deviceModel;
            // Sent as width and height joined by " * ", e.g. "1920 * 1080".
            loginData.DeviceInfo.Resolution = Screen.width.ToString() + " * " + Screen.height.ToString();
            loginData.DeviceInfo.DeviceOS = SystemInfo.operatingSystem;
            loginData.Version = CommonUseConfig.m_Version.ToString();
            loginData.ChannelId = CommonUseConfig.m_Channel;
            int untranServerId = 0;
            // A non-numeric s_ServerID leaves the id at 0, e.g. "12" gives 12 and "abc" gives 0.
            int.TryParse(DataPool.s_ServerID, out untranServerId);
            loginData.ServerId = untranServerId;
            loginData.AppSign = StartUp.m_haha;
            loginData.DllMd5 = GameConfig.m_gaga;
            Debug.Log("login playeraccount " + loginData.PlatformUserId + " platform " + loginData.PlatformId+" serverId "+loginData.ServerId);
            MemoryStream ms = new MemoryStream();
            Msg.PlayerLogin.Serialize(ms, loginData);
            SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.PlayerLogin, ms);
            // Kept so other code can read the sent request through LoginData.
            m_LoginData = loginData;
        }
        else
        {
            Debug.LogError("OnNetConnect " + socketError);

            SingletonMgr.GetPop().PopPrompt(MultiLanguageUtil.ConvertLanguage("连接服务器失败，再次尝试 ") + socketError);
            // Before any success m_checkNetState is false, so ReLogin(true) keeps the first-login
            // path. After a success it passes false, and the reply takes the reconnect path.
            ReLogin(!m_checkNetState);
        }
    }

    /// <summary>
    /// The OnPlayerLogin event, the server time, LastServerId and the token are all handled before
    /// Result is checked, so they happen even for maintenance or blocked replies.
    /// </summary>
    private void OnLoginMessageCallback(int id, object value)
    {
        byte[] inBuffer = value as byte[];
        Msg.PlayerLoginS2C loginS2c = Msg.PlayerLoginS2C.Deserialize(inBuffer);
        Debug.Log("Uid " + loginS2c.Uid + " login result " + loginS2c.Result);
        SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.OnPlayerLogin, loginS2c.Uid);
        if (loginS2c.Now > 0 && SingletonMgr.GetHeartBeatMgr() != null)
        {
            SingletonMgr.GetHeartBeatMgr().RefreshServerTime(loginS2c.Now);
        }
        PlayerPrefs.SetString("LastServerId", DataPool.s_ServerID);
        SingletonMgr.GetDataPool().m_token = loginS2c.Token;
       
        // value2 of this default_value row is the local table version compared below.
        TDStruct.default_value defaultValue = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>((int)TDStruct.default_value.CONFIG_ID.represDataVersion);

        // Result 2 blocks login as server maintenance and result 3 as a blocked account. Any other
        // result that passes the version check reaches HandleLoginS2c.
        if (loginS2c.Result == 2)
        {
            m_connectState = ConnectState.ServerStop;
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("服务器正处于维护状态"), OnServerErrorYes);
            return;
        }

        if (loginS2c.Result == 3)
        {
            m_connectState = ConnectState.BlackAccount;
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("您的账号遇到问题，清联系管理员"), OnServerErrorYes);
            return;
        }

        // On a table version mismatch the reply is stored in m_loginS2c, and OnXlsVersionDiff
        // decides whether login continues.
        if (defaultValue.value2 != loginS2c.ServerDataVersion)
        {
            string tips = MultiLanguageUtil.ConvertLanguage("表格版本不一致 本地 ") + defaultValue.value2 + MultiLanguageUtil.ConvertLanguage(" 服务器 ") + loginS2c.ServerDataVersion;
            SingletonMgr.GetPop().PopReminderUnderUIRoot(tips,OnXlsVersionDiff);
            Debug.LogError(tips);
            m_loginS2c = loginS2c;
          return;
        }

        m_connectState = ConnectState.None;
        HandleLoginS2c(loginS2c);
        // 将成功获取的服务器id放到数组中
        string ids = string.Empty;
        for (int j = 0; j < DataPool.idsList.Count; j++)
        {
            for (int k = 0; k < SingletonMgr.ServerListData.Count; k++)
            {
                if (DataPool.idsList[j] == SingletonMgr.ServerListData[k].ServerId)
                {
                    ids += "," + DataPool.idsList[j];
                }
            }
        }
        PlayerPrefs.SetString("SelectServerID", DataPool.s_ServerID + "," + ids);
        // Cleared so the next login builds the list from empty.
        DataPool.idsList.Clear();
    }

    /// <summary>
    /// The confirm action for every fatal popup here: give-up, maintenance, blocked account and
    /// login on another device.
    /// </summary>
    void OnServerErrorYes()
    {
        Application.Quit();
    }

    /// <summary>
    /// A null reply is ignored. On a reconnect the existing player's data is refetched without the
    /// full startup. Otherwise result 0 requests full player info and any other result starts the
    /// new-player guide.
    /// </summary>
    void HandleLoginS2c(Msg.PlayerLoginS2C loginS2c)
    {
        if (loginS2c != null)
        {
            if (m_isInReLogin)
            {
                Debug.Log("HandleLoginS2c 4");
                ReGetPlayerInfo();
                return;
            }
            else
            {
                Debug.Log("HandleLoginS2c 1");
                SingletonMgr.GetDataPool().PlayerInfo.Uid = loginS2c.Uid;
                if (loginS2c.Result == 0)
                {
                    Debug.Log("HandleLoginS2c 2");
                    GetPlayerInfo();
                    if (FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager() != null)
                    {
                    }
                }
                else
                {
                    GameObject go = GUtil.InstancePrefab("ui/NewMemberGuide/FirstNewGuide");
                    go.transform.SetParent(UIRoot.list[0].gameObject.transform, false);
                    NewGuide newGuide = go.AddComponent<NewGuide>();
                    newGuide.Init();
                    // Looks up the object by the name that LoginUIManagerForSdk gives itself in
                    // Awake.
                    UnityEngine.GameObject.Destroy(UnityEngine.GameObject.Find("LoginUIManager").gameObject);
                }
            }
        }
    }

    void OnXlsVersionDiff()
    {
        // Only the editor continues with the stored reply despite mismatched tables. Builds quit
        // on confirm.
        if (FrameUtil.IsEditor())
        {
            HandleLoginS2c(m_loginS2c);
        }
        else
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// The reply reaches OnGetPlayerInfoCallback, and it also reaches
    /// OnAnotherDayGetPlayerInfoCallback, which sends its HTTP reports for every PlayerLoginGetInfo
    /// reply.
    /// </summary>
    public void GetPlayerInfo()
    {
        MemoryStream prepareStream = new MemoryStream();
        SingletonMgr.GetClient().SendMessage(LOGIN_PREPARE_GET_INFO_CMD, prepareStream);


        Msg.PlayerLoginGetInfo getInfo = new Msg.PlayerLoginGetInfo();
        getInfo.DeviceInfo = new Msg.DeviceInfo();
        getInfo.DeviceInfo.DeviceId = GameConfig.getDeviceId();
        getInfo.DeviceInfo.DeviceModel = SystemInfo.deviceModel;
        getInfo.DeviceInfo.Resolution = Screen.width.ToString() + " * " + Screen.height.ToString();
        getInfo.DeviceInfo.DeviceOS = SystemInfo.operatingSystem;
        MemoryStream ms = DebugNetMsg.Serialize(Msg.CmdEnum.PlayerLoginGetInfo, getInfo);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.PlayerLoginGetInfo, ms);
    }

    /// <summary>
    /// Reconnect variant: it uses the no-push command and plain serialization. When
    /// m_isBeforeCreateAccountForNet is set no request goes out, so m_isInReLogin is cleared here
    /// because no reply will clear it.
    /// </summary>
    public void ReGetPlayerInfo()
    {
        if (!SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isBeforeCreateAccountForNet)
        {
            MemoryStream prepareStream = new MemoryStream();
            SingletonMgr.GetClient().SendMessage(LOGIN_PREPARE_GET_INFO_CMD, prepareStream);

            Msg.PlayerLoginGetInfo getInfo = new Msg.PlayerLoginGetInfo();
            getInfo.DeviceInfo = new Msg.DeviceInfo();
            getInfo.DeviceInfo.DeviceId = GameConfig.getDeviceId();
            getInfo.DeviceInfo.DeviceModel = SystemInfo.deviceModel;
            getInfo.DeviceInfo.Resolution = Screen.width.ToString() + " * " + Screen.height.ToString();
            getInfo.DeviceInfo.DeviceOS = SystemInfo.operatingSystem;
            MemoryStream ms = new MemoryStream();
            Msg.PlayerLoginGetInfo.Serialize(ms, getInfo);
            SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.PlayerLoginGetInfoNoPush, ms);
        }
        else
        {
            m_isInReLogin = false;

            if (!SingletonMgr.GetClient().IsHttp())
            {

            }
        }
    }

    //判断初始化已经在加载场景则不再更新DS_Get
    void OnGetPlayerInfoCallback(int id, object value)
    {
        if (SingletonMgr.GetProcedureBuild().IsLoading())
        {
            return;
        }

        byte[] inBuffer = value as byte[];
        // Skipped while a day-rollover refresh owns the reply.
        if (!m_isInAnotherDayCall)
        {
            // Deserialized by command id and cast, so the id must be PlayerLoginGetInfo for the
            // cast to give a value.
            Msg.PlayerLoginGetInfoS2C getInfo = DebugNetMsg.Deserialize((Msg.CmdEnum)id, inBuffer) as Msg.PlayerLoginGetInfoS2C;
            if (getInfo.SweepFarWarBoxLevels != null)
            {
                // The existing sweep list is only replaced when the reply carries one.
                SingletonMgr.GetDataPool().m_infiniteCityDataMgr.InfiniteCitySaoDangBoxList = getInfo.SweepFarWarBoxLevels;
            }
            // DataPool is filled before the guide managers, the build UI and the DataPoolInit
            // listeners run, so they all read the new data.
            SingletonMgr.GetDataPool().Init(getInfo);
            SingletonMgr.GetNewMemberGuideManager().InitData();
            SingletonMgr.GetNewMemberTriggerGuideManager().InitData();
            FrameUtil.GetSDKSpecialBase().OnPlayerGetInitInfo(getInfo, false);
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild, null);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.DataPoolInit, getInfo);
            if (SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isCreateRole)
            {
                SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.FirstRoleCreateFinish, getInfo.PlayerInfo.UName);
            }
            // Only Android builds send the SendGaga report.
            if (UnityEngine.Application.platform == RuntimePlatform.Android)
            {
                SingletonMgr.GetLoginLogic().SendGaga(GameConfig.m_gaga);
            }

            string s = RestApi.GetAccessUrl();
            FrameUtil.GetHttpsPost().SendHttp(s, null, false, false);
        }
    }

    /// <summary>
    /// Unlike first login, this only refreshes DataPool and ends the reconnect. It opens no UI and
    /// dispatches no DataPoolInit.
    /// </summary>
    void OnReConnectGetPlayerInfoCallback(int id, object value)
    {
        byte[] inBuffer = value as byte[];
        Msg.PlayerLoginGetInfoS2C getInfo = Msg.PlayerLoginGetInfoS2C.Deserialize(inBuffer);
        Debug.Log("OnReConnectGetPlayerInfoCallback uid " + getInfo.PlayerInfo.Uid);
        SingletonMgr.GetDataPool().Init(getInfo);
        if (getInfo.TaskState != null)
        {
            Debug.Log(getInfo.TaskState.Get12StrengthReward + "   " + getInfo.TaskState.Get18StrengthReward);
        }

        m_isInReLogin = false;
        if (!SingletonMgr.GetClient().IsHttp())
        {

        }
    }

    /// <summary>
    /// Requests fresh player data at a day change. No 9999 message is sent first, unlike
    /// GetPlayerInfo.
    /// </summary>
    void OnAnotherDayBegin(int id, object value)
    {
        Debug.Log("OnAnotherDayBegin");
        Msg.PlayerLoginGetInfo getInfo = new Msg.PlayerLoginGetInfo();
        getInfo.DeviceInfo = new Msg.DeviceInfo();
        getInfo.DeviceInfo.DeviceId = GameConfig.getDeviceId();
        getInfo.DeviceInfo.DeviceModel = SystemInfo.deviceModel;
        getInfo.DeviceInfo.Resolution = Screen.width.ToString() + " * " + Screen.height.ToString();
        getInfo.DeviceInfo.DeviceOS = SystemInfo.operatingSystem;
        MemoryStream ms = new MemoryStream();
        Msg.PlayerLoginGetInfo.Serialize(ms, getInfo);
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.PlayerLoginGetInfo, ms);

        m_isInAnotherDayCall = true;
    }

    void OnAnotherDayGetPlayerInfoCallback(int id, object value)
    {
        Debug.Log("OnAnotherDayGetPlayerInfoCallback");
        byte[] inBuffer = value as byte[];
        // Only the reply that follows OnAnotherDayBegin refreshes DataPool and raises
        // EventAnotherDayEnd. The HTTP reports below run for every reply.
        if (m_isInAnotherDayCall)
        {
            m_isInAnotherDayCall = false;
            Msg.PlayerLoginGetInfoS2C getInfo = Msg.PlayerLoginGetInfoS2C.Deserialize(inBuffer);
            SingletonMgr.GetDataPool().Init(getInfo);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.EventAnotherDayEnd, null);
        }
        if (SingletonMgr.GetDataPool().m_arenaDataMgr.m_ArenaInfo != null)
        {
            string s = RestApi.GetLifeUrl(SingletonMgr.GetDataPool().PlayerRes.Strength, SingletonMgr.GetDataPool().m_arenaDataMgr.m_ArenaInfo.TournamentChallengeNum);
            FrameUtil.GetHttpsPost().SendHttp(s, null, false, false);
        }
        // All three currencies must be non-zero, e.g. Money 100, Coin 0 and Food 50 sends no
        // report.
        if (SingletonMgr.GetDataPool().PlayerRes.Money != 0 && SingletonMgr.GetDataPool().PlayerRes.Coin != 0 && SingletonMgr.GetDataPool().PlayerRes.Food != 0)
        {
            string s = RestApi.GetCurrencyUrl(SingletonMgr.GetDataPool().PlayerRes.Money, SingletonMgr.GetDataPool().PlayerRes.Coin, SingletonMgr.GetDataPool().PlayerRes.Food);
            FrameUtil.GetHttpsPost().SendHttp(s, null, false, false);
        }
    }

    /// <summary>
    /// isFirstLogin false marks a reconnect, so the login reply goes to ReGetPlayerInfo. It calls
    /// Connect, which spends one retry.
    /// </summary>
    public void ReLogin(bool isFirstLogin)
    {
        m_isInReLogin = !isFirstLogin;
        Connect();
        if (!SingletonMgr.GetClient().IsHttp())
        {

        }
    }

    public bool IsInReLogin()
    {
        return m_isInReLogin;
    }

    public void OnApplicationFocus()
    {
        if (FrameUtil.IsEditor())
        {
            return;
        }
        // Outside the editor the inner check always picks false, so the first call toggles to true
        // and is reported as going to the background. Later calls alternate.
        if (m_isFirstCallFocus)
        {
            m_isFirstCallFocus = false;
            if (FrameUtil.IsEditor())
            {
                m_IsBackground = true;
            }
            else
            {
                m_IsBackground = false;
            }
        }
        m_IsBackground = !m_IsBackground;
        Debug.Log("OnApplicationFocus " + m_IsBackground);
        // Only reported once the game has started in net mode with a known Uid.
        if (SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isStart && GameConfig.IsNetMode && SingletonMgr.GetDataPool().PlayerInfo.Uid != 0)
        {
            if (m_IsBackground)
            {
                MemoryStream ms = new MemoryStream();
                SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.ClientGameOut, ms);
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.ClientGameIn, ms);
            }
        }
    }

    public void ClientOutGameCallback(int id, object value)
    {
        byte[] inBuffer = value as byte[];
        Msg.ClientGameOutS2C gameOut = Msg.ClientGameOutS2C.Deserialize(inBuffer);
        // A non-zero ErrorCode is only logged.
        if (gameOut.ErrorCode != 0)
        {
            Debug.LogError("ClientOutGameCallback error " + gameOut.ErrorCode);
        }
    }

    public void ClientInGameCallback(int id, object value)
    {
        byte[] inBuffer = value as byte[];
        Msg.ClientGameInS2C getIn = Msg.ClientGameInS2C.Deserialize(inBuffer);
        // Messages the server held while the client was away are decoded with a new CodeFactory.
        // In HTTP mode each packet is dispatched by its header as if it had just arrived, and
        // otherwise packets are only logged.
        if (getIn.CachedMessages != null)
        {
            Debug.Log("ClientInGameCallback " + getIn.CachedMessages.Count);
            CodeFactory factory = new CodeFactory();
            factory.Init();
            for (int i = 0; i < getIn.CachedMessages.Count; i++)
            {
                List<Packet> packetList = factory.Decode(getIn.CachedMessages[i]);
                foreach (var item in packetList)
                {
                    Debug.Log("ClientInGameCallback 2 + " + item.Header);
                    if (!SingletonMgr.GetClient().IsHttp())
                    {
                    }
                    else
                    {
                        SingletonMgr.GetEventMgr().DispatchEvent(item.Header, item.ByteBuf);
                    }
                }
            }
        }
    }

    void CheckNetState(float delta)
    {
        // Acts only in socket mode, after a successful connect, in net mode, while no refusal or
        // kick state is set.
        if (!SingletonMgr.GetClient().IsHttp() && m_checkNetState && m_connectState == ConnectState.None && GameConfig.IsNetMode)
        {
            if (!SingletonMgr.GetClient().IsHttp())
            {		
            }
        }
        
    }

    private void OnServerStateNofity(int id, object value)
    {
        byte[] inBuffer = value as byte[];
        Msg.KickPlayerS2C kp = Msg.KickPlayerS2C.Deserialize(inBuffer);
        // Only ErrCode 1, a login on another device, is handled. It ends in a popup that quits.
        // Other codes are ignored.
        if (kp.ErrCode == 1)
        {
            m_connectState = ConnectState.OtherDeviceLogin;
            SingletonMgr.GetPop().PopReminderUnderUIRoot(MultiLanguageUtil.ConvertLanguage("您的账号在其他地方登陆"),  OnServerErrorYes);
            return;
        }
    }

  
    public void SendGaga(string gaga)
    {
        // Comma-joined fields: a fixed tag, channel, device id, version, the given value, server
        // name and player name.
        string strIn = "sendbyCsharp," + CommonUseConfig.m_Channel + "," + GameConfig.getDeviceId() + "," + CommonUseConfig.m_Version + "," + gaga + "," + DataPool.serverName + "," + SingletonMgr.GetDataPool().PlayerInfo.UName;
        try
        {
            byte[] utf8 = System.Text.Encoding.Default.GetBytes(strIn);
            string str2 = System.Text.Encoding.UTF8.GetString(utf8);
            // The string goes into the URL as the info query value unchanged.
            string url = "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + @"/web/client/clientValid?info=" + str2;
            Debug.Log("SendGaga " + url);
            using (var client = new System.Net.WebClient())
            {
                var uri = new System.Uri(url);
                // Subscribed before the download starts, so SendGagaCallback receives the result.
                // Errors while building or starting are only logged.
                client.DownloadDataCompleted += SendGagaCallback;
                client.DownloadDataAsync(uri);
            }
        }
        catch (Exception err)
        {
            Debug.LogError("SendGaga " + err.Message);
        }
    }

    private void SendGagaCallback(object sender, System.Net.DownloadDataCompletedEventArgs e)
    {
        try
        {
            if (e.Error == null)
            {
                // Reading Result throws when the download was cancelled. The catch below logs that
                // case.
                byte[] downloadedData = e.Result;
                var result = System.Text.Encoding.UTF8.GetString(downloadedData);
                Debug.Log("SendGagaCallback " + result);
              
            }
            else
            {
                Debug.LogError("SendGagaCallback 1 " + e.Error.Message);
            }
        }
        catch (Exception err)
        {
            
            Debug.LogError("SendGagaCallback 2 " + err.Message);
        }
    }

}
