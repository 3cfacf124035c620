/*
 * Keeps the game's managers in static fields behind static getters. The plain managers are built
 * when the class is first used. The MonoBehaviour ones are added as components to this object in
 * Awake, so their getters return null until Awake has run. The object survives scene loads, and
 * its Update drives the HTTP client, the login logic and the day-change check every frame.
 */
using System.Collections.Generic;
using Tuner.Event;
using UnityEngine;

/// <summary>
/// Holds the one live instance of each manager. StartUp puts it on a DontDestroyOnLoad object,
/// which creates the managers; the getters return them.
/// </summary>
public class SingletonMgr : MonoBehaviour
{
    /// <summary>
    /// Replaced rather than cleared on each ReInitDataSingleton, so a DataPool reference held
    /// elsewhere goes stale after a re-init.
    /// </summary>
    public static DataPool m_dataPool;
    public static ClientAnnounce m_clientAnnounce;
    /// <summary>
    /// Static and never reset in this class, so the list lasts across logins for the life of the
    /// process.
    /// </summary>
    public static List<ServerInfoData> ServerListData = new List<ServerInfoData>();

    /// <summary>
    /// Null until the first Awake; a null here means the managers have not been set up yet.
    /// </summary>
    static SingletonMgr m_singletonMgr;
    /// <summary>
    /// Built once by the static initializers and never reassigned here, so these keep their state
    /// across scene loads and logins.
    /// </summary>
    static EventMgr m_eventMgr = new EventMgr();
    static PopMgr m_pop = new PopMgr();
    static HeartBeatMgr m_heartBeatMgr = new HeartBeatMgr();
    /// <summary>
    /// Set only in Awake, as components of the DontDestroyOnLoad object.
    /// </summary>
    static HttpClient m_httpClient;
    static TimerHelper m_timerHelper;
    static SoundMgr m_soundMgr;
    static LoginLogic m_loginLogic;
    static JumpTo m_jumpTo;
    /// <summary>
    /// Set only from outside, through SetBuildMainUI; null until then.
    /// </summary>
    static BuildMainUI m_buildMainUI;
    static ProcedureMgr m_procedureMgr = new ProcedureMgr();
    static ProcedureBuild m_procedureBuild = new ProcedureBuild();
    static ProcedureGlobalWar m_procedureGlobalWar = new ProcedureGlobalWar();
    static ProcedureLeague m_procedureLeague = new ProcedureLeague();
    static ProcedureAstarBattle m_procedureAstarBattle = new ProcedureAstarBattle();
    static ModuleMgr m_moduleMgr = new ModuleMgr();
    static NewMemberGuideManager m_newMemberGuideManager = new NewMemberGuideManager();
    static NewMemberTriggerGuideManager m_newMemberTriggerGuideManager = new NewMemberTriggerGuideManager();
    static WeakBootUIManager m_weakBootUIManager = new WeakBootUIManager();
    static RewardBackgroundDetection m_rewardBackgroundDetection = new RewardBackgroundDetection();
    static AstarBattleHelper m_astarBattleHelper = new AstarBattleHelper();
    static TestBattleHelper m_testBattleHelper = new TestBattleHelper();
    static OperationgActivityManager m_operationgActivityManager;
    static LoadManager m_loadManager = new LoadManager();
    static GetPlayInfo m_getPlayInfo = new GetPlayInfo();

    void Awake()
    {
        // Stored first, because AddComponent below runs each new component's Awake at once, and
        // that code can already ask for this instance.
        m_singletonMgr = this;
        DontDestroyOnLoad(gameObject);
        m_httpClient = gameObject.AddComponent<HttpClient>();
        // Init follows straight after AddComponent, before any other manager component exists.
        m_httpClient.Init();
        m_timerHelper = gameObject.AddComponent<TimerHelper>();
        m_soundMgr = gameObject.AddComponent<SoundMgr>();
        m_loginLogic = gameObject.AddComponent<LoginLogic>();
        m_jumpTo = gameObject.AddComponent<JumpTo>();
        m_operationgActivityManager = gameObject.AddComponent<OperationgActivityManager>();
        // Creates the first DataPool; m_dataPool is still null on the first Awake.
        ReInitDataSingleton();
    }

    void Update()
    {
        // Per-frame pumps for the client and the login logic, and the day change is checked every
        // frame against the heart-beat.
        m_httpClient.OnUpdate();
        m_loginLogic.OnUpdate();
        m_heartBeatMgr.CheckDayChange();
    }

    /// <summary>Starts a fresh DataPool for the next login.</summary>
    public void ReInitDataSingleton()
    {
        if (m_dataPool != null)
        {
            // DestroyImmediate, not Destroy, so the old DataPool is gone before the new one is
            // added, rather than both living until the end of the frame.
            DestroyImmediate(m_dataPool);
        }
        m_dataPool = gameObject.AddComponent<DataPool>();
    }

    public static SingletonMgr GetSingletonMgr()
    {
        return m_singletonMgr;
    }

    public static DataPool GetDataPool()
    {
        return m_dataPool;
    }

    public static EventMgr GetEventMgr()
    {
        return m_eventMgr;
    }

    public static PopMgr GetPop()
    {
        return m_pop;
    }

    public static HeartBeatMgr GetHeartBeatMgr()
    {
        return m_heartBeatMgr;
    }

    /// <summary>
    /// GetClient and GetHttpClient return the same HttpClient instance.
    /// </summary>
    public static HttpClient GetClient()
    {
        return m_httpClient;
    }

    public static HttpClient GetHttpClient()
    {
        return m_httpClient;
    }

    public static TimerHelper GetTimerHelper()
    {
        return m_timerHelper;
    }

    public static SoundMgr GetSoundMgr()
    {
        return m_soundMgr;
    }

    public static LoginLogic GetLoginLogic()
    {
        return m_loginLogic;
    }

    public static JumpTo GetJumpTo()
    {
        return m_jumpTo;
    }

    public static void SetBuildMainUI(BuildMainUI buildMainUI)
    {
        m_buildMainUI = buildMainUI;
    }

    public static BuildMainUI GetBuildMainUI()
    {
        return m_buildMainUI;
    }

    public static ProcedureMgr GetProcedureMgr()
    {
        return m_procedureMgr;
    }

    public static ProcedureBuild GetProcedureBuild()
    {
        return m_procedureBuild;
    }

    public static ProcedureGlobalWar GetProcedureGlobalWar()
    {
        return m_procedureGlobalWar;
    }

    /// <summary>
    /// Returned as ProcedureBase, so callers see only the base type's members.
    /// </summary>
    public static ProcedureBase GetAstarBattleProcedure()
    {
        return m_procedureAstarBattle;
    }

    public static ProcedureBase GetProcedureLeague()
    {
        return m_procedureLeague;
    }

    /// <summary>
    /// The league PvE procedure and its scene are not part of this build, so this has none;
    /// ProcedureMgr.Active reports it.
    /// </summary>
    public static ProcedureBase GetProcedureLeaguePve()
    {
        return null;
    }

    public static ModuleMgr GetModuleMgr()
    {
        return m_moduleMgr;
    }

    public static NewMemberGuideManager GetNewMemberGuideManager()
    {
        return m_newMemberGuideManager;
    }

    public static NewMemberTriggerGuideManager GetNewMemberTriggerGuideManager()
    {
        return m_newMemberTriggerGuideManager;
    }

    public static WeakBootUIManager GetWeakBootUIManager()
    {
        return m_weakBootUIManager;
    }

    public static RewardBackgroundDetection GetRewardBackgroundDetection()
    {
        return m_rewardBackgroundDetection;
    }

    public static AstarBattleHelper GetAstarBattleHelper()
    {
        return m_astarBattleHelper;
    }

    public static TestBattleHelper GetTestBattleHelper()
    {
        return m_testBattleHelper;
    }

    public static OperationgActivityManager GetOperationgActivityManager()
    {
        return m_operationgActivityManager;
    }

    public static LoadManager GetLoadManager()
    {
        return m_loadManager;
    }

    public static GetPlayInfo GetGetPlayInfo()
    {
        return m_getPlayInfo;
    }
}
