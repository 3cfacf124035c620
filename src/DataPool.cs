/*
 * Keeps the logged-in player's client-side state in one MonoBehaviour, reached through
 * SingletonMgr.GetDataPool(). Init takes the login response and copies it into its own fields and
 * the per-feature managers. It also works out derived values such as today's seven-gods id, the
 * end of today, league applicants and the infinite-city friend ids, and starts an HTTP request
 * whose callback fills the recharge list later. Later server messages change the state through
 * SetMsgReward, AddMsgItem and SetShop, and the lookup and "is open" checks compare stored data
 * with the heartbeat manager's server time. Many methods reach fields through
 * SingletonMgr.GetDataPool() instead of this, so they assume that singleton is this instance and
 * that Init has already run.
 */
using System;
using System.Collections.Generic;
using Tuner.Data;
using Msg;
using UnityEngine;
using LitJson;
using System.Text;

/// <summary>
/// Center all data of player which center on memoery
/// </summary>
public class DataPool : MonoBehaviour
{
    /// <summary>
    /// One day in milliseconds, 24 × 3600 × 1000 = 86,400,000. IsOpenHeroRecall uses it to turn a
    /// count of days into a span it can add to a millisecond start time.
    /// </summary>
    const long m_dayMS = 24 * 3600 * 1000;

    /// <summary>
    /// Debug copies of the static connection settings, filled at the start of Init. NonSerialized
    /// keeps Unity from serializing these public fields.
    /// </summary>
    [NonSerialized]
    public string m_debugServerIp;
    [NonSerialized]
    public ushort m_debugServerPort;
    [NonSerialized]
    public string m_debugServerId;
    [NonSerialized]
    public string m_debugServerName;
    [NonSerialized]
    public int m_debugServerVersion;
    [NonSerialized]
    public List<string> m_debugIdsList;
    [NonSerialized]
    public GetServerDataPojo m_debugGetServerDataPojo;

    public long m_PopAppleCommentPanelTime = 0;
    /// <summary>
    /// Static connection settings shared by every instance. They must be set before Init, which
    /// copies them into the m_debug fields above.
    /// </summary>
    public static string serverIP = string.Empty;
    public static ushort serverPort = 0;

    /// <summary>
    /// Server id; Init writes it to PlayerPrefs, uses it to rename the log file and puts it in the
    /// recharge list URL.
    /// </summary>
    public static string s_ServerID = "1";
    public static string serverName = string.Empty;
    public static int serverVersion = 0;
    public static bool s_useMessageZip = true;
    public bool m_debugUseMessageZip = true;
    public static int serverinternational = 0;
    /// <summary>
    /// Overwritten in Init with the player's LanguageId from the login message.
    /// </summary>
    public static int m_internationalId = 0;
    public static List<string> idsList = new List<string>();
    /// <summary>
    /// Filled in Init by the two Convert methods and kept current by SetMsgReward, which overwrites
    /// the resource totals, VIP, level and experience.
    /// </summary>
    public LocalPlayerInfo PlayerInfo = new LocalPlayerInfo();
    public LocalPlayerRes PlayerRes = new LocalPlayerRes();
    public BuildDataMgr m_buildDataMgr = new BuildDataMgr();
    public LeaderDataMgr m_leaderDataMgr = new LeaderDataMgr();
    public EquipDataMgrDynamic m_equipDataMgr = new EquipDataMgrDynamic();
    public PveDataMgr m_pveDataMgr = new PveDataMgr();
    public TaskDataMgr m_taskDataMgr = new TaskDataMgr();
    public FormationDataMgr m_formationDataMgr = new FormationDataMgr();
    public ShopDataMgr m_shopDataMgr = new ShopDataMgr();
    public TranningGroundDataMgr m_tranningGroundDataMgr = new TranningGroundDataMgr();
    public ActivityDataMgr m_activityDataMgr = new ActivityDataMgr();
    public ChatDataMgr m_chatDataMgr = new ChatDataMgr();
    public FestivalDataMgr m_festivalDataMgr = new FestivalDataMgr();
    public ArenaDataMgr m_arenaDataMgr = new ArenaDataMgr();
    public InfiniteCityDataMgr m_infiniteCityDataMgr = new InfiniteCityDataMgr();
    public FamilyDataMgr m_familyDataMgr = new FamilyDataMgr();
    public FriendDataMgr m_friendDataMgr = new FriendDataMgr();
    public LeagueDataMgr m_leagueDataMgr = new LeagueDataMgr();
    public VariableFlagDataMgr m_variableFlagDataMgr = new VariableFlagDataMgr();
    public GlobalWarDataMgr m_globalWarDataMgr;
    public RetinueDataManager m_retinueDataManager = new RetinueDataManager();
    public RaidDungeonsChapterData m_raidDungeonsChapterData = new RaidDungeonsChapterData();
    public LeagueReminderManager m_leagueReminderMgr = new LeagueReminderManager();
    public GlobalArenaDataMgr mGlobalArenaDataMgr = new GlobalArenaDataMgr();
    /// <summary>
    /// Init replaces this list with the one from the login message, so the empty list here only
    /// lasts until login.
    /// </summary>
    public List<Mail> Mails = new List<Mail>();
    public List<Msg.SysEvent> m_SysEvent = new List<SysEvent>();

    /// <summary>
    /// Not touched by the methods shown here; other code fills it.
    /// </summary>
    public List<int> m_CheckedSysActivityClassificationIds = new List<int>();
    /// <summary>
    /// Init points this at PlayerInfo.TriggerGuideList, so both names refer to the same list once
    /// Init has run.
    /// </summary>
    public List<int> m_CompleteTriggerGuideList
    {
        set;
        get;
    }
    public int m_FacebookRewardGetTimes
    {
        set;
        get;
    }
    public bool m_facebookRewardCanGet
    {
        set;
        get;
    }
    //首冲礼包
    public bool m_isFirstMonthCardRewardCanGet
    {
        set;
        get;
    }
    public bool m_isFirstMonthCardRewardGet
    {
        set;
        get;
    }

    /// <summary>
    /// 当前开服的时间(毫秒)
    /// </summary>
    public long opentimes = new long();
    //国战开启时间(毫秒)
    public long CountryWarOpenTime = new long();
    //最大的vip等级的数量
    public int MaxVipLevel = new int();

    /// <summary>
    /// Null until GetRechargeItemCallback succeeds. The three recharge getters check for null, so
    /// they can be called before the HTTP reply arrives.
    /// </summary>
    public List<RechargeData> m_rechargeData;

    public int GetTwitterActiveRewardNum = new int();

    public List<SysMessage> m_SystemMessageList = new List<SysMessage>();

    /// <summary>
    /// Init appends one entry per system message without clearing this list first, so each Init
    /// call adds to what is already here.
    /// </summary>
    public List<MsgData> m_MsgDataList = new List<MsgData>();

    public LeagueType mLeagueType;
    /// <summary>
    /// Set to true by SetState from unlocked big events. No method here sets them back to false.
    /// </summary>
    public bool CardpackA = false;
    public bool CardpackB = false;
    public bool CardpackC = false;
    public CardType mCardType;

    public string m_token = string.Empty;
    /// <summary>
    /// Remaining counts per kamiki kind, copied in Init from SwearHeroInfo.
    /// </summary>
    public int mZhiTianLastTimes = 0;
    public int mWuTianLastTimes = 0;
    public int mShangShanLastTimes = 0;
    /// <summary>
    /// This count, the hero box list and the hero luck come from SwearSacrificeInfo, which may be
    /// absent. In that case they keep their current values.
    /// </summary>
    public int mHeroTimes = 0;
    public List<KamikiBoxInfo> mWuTianKamikiBoxInfo = new List<KamikiBoxInfo>();
    public List<KamikiBoxInfo> mZhiTianKamikiBoxInfo = new List<KamikiBoxInfo>();
    public List<KamikiBoxInfo> mShangShanKamikiBoxInfo = new List<KamikiBoxInfo>();
    public List<KamikiBoxInfo> mHeroKamikiBoxInfo = new List<KamikiBoxInfo>();
    public List<ProtoHashInt2Int> SwearHeroAddedAward;
    public List<ProtoHashInt2Int> SwearHeroAddedOverAward;
    public List<ProtoHashInt2Int> SwearHeroAddedAward2;
    public List<ProtoHashInt2Int> SwearHeroAddedOverAward2;
    public int mKamikiLuck = 0;
    public int mHeroKamikiLuck = 0;

    /// <summary>
    /// Open and end times kept as the strings the server sent; no parsing happens here.
    /// </summary>
    public string mZhitianKamikiOpenTime = string.Empty;
    public string mZhitianKamikiEndTime = string.Empty;
    public string mWutianKamikiOpenTime = string.Empty;
    public string mWutianKamikiEndTime = string.Empty;
    public string mShangshanKamikiOpenTime = string.Empty;
    public string mShangshanKamikiEndTime = string.Empty;

    public CountryWarFormation GlobalWarFormation;
    public int ArenaFormationCapa = new int();
    public int AtkFormationCapa = new int();

    //今日获得友情点
    public int m_TodayFriendPoint;
    // 每日可以帮助好友的次数
    public int m_MeAssistedFriendTimes;

    public int m_ArenaFormationSkillFunction;

    public int m_FamilyWarFormationSkill;
    public SeverGodsInfoS2CPush m_OpenSevenGodsInfo;
    /// <summary>
    /// Both are computed in Init: the id from m_OpenSevenGodsInfo for the current server day, and
    /// the time as 23:59:59 of that day.
    /// </summary>
    public int mSevenGodsId = new int();
    public long mSevenGodsTime = new long();
    public int mLeaderLevel = 1;
    /// <summary>
    /// Replaced in Init. SetGemStoneItem then replaces by InstId or appends, while AddMsgItem
    /// always appends.
    /// </summary>
    public List<GemStone> mGemStoneList = new List<GemStone>();
    public CollectExchangeInfoS2CPush mCollectEchangeInfo;
    public SoulEquipCollectS2CPush mSoulEquipCollect;
    /// <summary>
    /// Searched by the formation getters below. UpdateGhostMonster replaces an entry by Id, while
    /// AddMsgItem always appends.
    /// </summary>
    public List<GhostMonster> mGhostMonster = new List<GhostMonster>();
    public List<NewYearActivityTime> mNewYearTime = new List<NewYearActivityTime>();
    /// <summary>
    /// IsOpenShop reads index 0 as the start hour and index 1 as the end hour, and every entry from
    /// index 2 on as a day of the month.
    /// </summary>
    public List<int> HuanWuShopDefaultValue = new List<int>();
    public bool IsGetHeroLevelReward = new bool();
    public bool IsHuaZha = new bool();
    public List<int> mGetRewardTasksIds = new List<int>();
    /// <summary>
    /// Only replaced in Init when the login message carries anniversary data.
    /// </summary>
    public List<ProtoHashInt2Int> OngoingTasks = new List<ProtoHashInt2Int>();
    //讨伐拼图
    public List<int> mDrawlotteryList = new List<int>();
    public Christmas mChristmasActvityData;
    ///诸神降临数据
    public GodSoulDataMgr m_godSoulDataMgr = new GodSoulDataMgr();
    /// <summary>
    /// 跨服战数据
    /// </summary>
    public ProtoHashInt2String ServerMaxCapa;
    public long m_CountryWarOpenTime;
    public long m_CountryWarEndTime;
    public List<TryAtkTournamentResult> m_ChallengeResults;

    public List<CountryWarBattle> m_countryWarBattles = new List<CountryWarBattle>();

    public GetCountryWarRankFightS2C m_MeritorousRank;

    public Cost mCost = null;

    /// <summary>
    /// Null until Init assigns the login shop list. GetShop iterates it without a null check, so
    /// call it only after Init.
    /// </summary>
    public List<Shop> mShopList = null;

    public int mCountryWarSeasonNum = new int();

    public GuessCard mGuessCardList;

    public AnniversaryTime mAnniversaryTime;

    public int mDrawLotteryGetRewardInfo = new int();

    /// <summary>
    /// Looked up by Id in IsOpenRuins, IsOpenActive and GetOpenActive. The first matching entry
    /// wins, except in GetOpenActive.
    /// </summary>
    public List<ServerActivityTimeModule> m_ServerActivityTimeModule = new List<ServerActivityTimeModule>();

    public BinGo m_Bingo;

    public bool m_hasTriggerGodSoulGuide = false;

    //同盟战每周开启时间
    public int mLeagueWarWeekTimeNum = new int();

    public List<LeaderStarActivityIndexs> mLeaderStarActivityIndexSetS2C = new List<LeaderStarActivityIndexs>();

    /// <summary>
    /// 武将召回数据
    /// </summary>
    public RegressionActivity m_heroRecallActivity;

    /// <summary>
    /// 召回武将活动
    /// </summary>
    public RecallActivity m_recallActivity;

    #region 挖矿信息
    /// <summary>
    /// 挖矿信息
    /// </summary>
    public MineInfo m_mineInfo;
    #endregion

    /// <summary>
    /// Set only when the login CrossDressTime is nonzero. The difference is that time minus the
    /// server time at the moment of Init.
    /// </summary>
    public long m_globalArenaTime;
    public long m_globalArenaTimeDifference;
    public FourSacrifices m_fourSacrifices;
    public FourSacrificesShop m_fourShop;

    public SwearGhostMonsterInfo m_SwearGhostMonsterInfo
    {
        set;
        get;
    }
    public SwearEquipInfo m_SwearEquipInfo
    {
        set;
        get;
    }

    /// <summary>
    /// The main city's name for SingletonMgr.GetDataPool().
    /// </summary>
    public static DataPool GetInstance()
    {
        // Returns the singleton held by SingletonMgr, which is not necessarily the instance this
        // is called on.
        return SingletonMgr.GetDataPool();
    }

    /// <summary>
    /// Fills this pool from the login response, roughly in feature order, and ends by requesting
    /// the recharge list over HTTP. Most collections are replaced outright, but m_MsgDataList, the
    /// infinite-city buff list and the league applicant list are appended to. Calling Init a second
    /// time therefore leaves earlier entries in those three.
    /// </summary>
    public void Init(PlayerLoginGetInfoS2C info)
    {
        // Snapshots the static connection settings as they stand at login.
        m_debugServerIp = serverIP;
        m_debugServerPort = serverPort;
        m_debugServerId = s_ServerID;
        m_debugServerName = serverName;
        m_debugServerVersion = serverVersion;
        m_debugUseMessageZip = s_useMessageZip;
        m_debugIdsList = idsList;
        m_debugGetServerDataPojo = FrameUtil.m_getServerDataPojo;


        // Player info is converted first because later steps read PlayerInfo.Uid and
        // PlayerInfo.TriggerGuideList from it.
        PlayerInfo.ConvertMsgPlayerInfoToLocalPlayerInfo(info.PlayerInfo);
        if (info.LeagueInfo != null)
        {
            PlayerInfo.m_LeagueName = info.LeagueInfo.LeagueName;
        }
        else
        {
            PlayerInfo.m_LeagueName = string.Empty;
        }
        PlayerInfo.m_Recharge = info.Recharge;
        PlayerRes.ConvertMsgPlayerResToLocalPlayerRes(info.PlayerRes);
        Debug.Log("Init DataPool " + CommonUseConfig.GetDebugPlayerInfo());
        // Saves the uid and server id in PlayerPrefs and renames the log file after them, so it
        // needs PlayerInfo to be converted already.
        PlayerPrefs.SetInt("uid", PlayerInfo.Uid);
        PlayerPrefs.SetString("serverid", s_ServerID);
        LogThread.RenameLogFile(s_ServerID, PlayerInfo.Uid.ToString());
        // The server's time-zone hours are stored globally on TimeUtil for the rest of the client.
        TimeUtil.m_timeZone = info.TimeZoneHours;
        m_TodayFriendPoint = info.DailyFriendPoint;
        m_MeAssistedFriendTimes = info.MeAssistedFriendTimes;

        m_buildDataMgr.Buildings = info.Buildings;
        m_leaderDataMgr.Leaders = info.Leaders;
        mLeaderStarActivityIndexSetS2C = info.LeaderStarActivityIndexs;
        mCollectEchangeInfo = info.CollectExchangeInfo;
        m_OpenSevenGodsInfo = info.SevenGodsInfo;
        // Must run after m_OpenSevenGodsInfo is assigned on the line above, because
        // GetTodaySevenGodsId reads that field.
        mSevenGodsId = GetTodaySevenGodsId();
        // Converts the current server time to a date and stores the 23:59:59 timestamp of that day
        // from TimeUtil.
        System.DateTime t = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        mSevenGodsTime = TimeUtil.GetToday235959(t.Year, t.Month, t.Day);
        this.opentimes = info.SpecialTaskOpenTime;
        this.m_activityDataMgr.specialTaskTates = info.SpecialTaskTates;
        this.m_activityDataMgr.specialTaskOpenTime = info.SpecialTaskOpenTime;
        mGemStoneList = info.GemStones;
        mSoulEquipCollect = info.SoulEquipCollect;
        mLeaderLevel = info.PowerLevel;
        IsGetHeroLevelReward = info.HeroLevelDayRewardGet;
        m_equipDataMgr.EquipInfos = info.EquipInfos;
        m_pveDataMgr.PveList = info.PveInfos;
        mChristmasActvityData = info.ChristmasInfo;
        mNewYearTime = info.NewYearActivityTime;
        m_taskDataMgr.CompletedTargetTask = info.PassedTargetTask;
        m_taskDataMgr.CompletedDailyTask = info.PassedDayTask;
        m_taskDataMgr.CompletedAchievements = info.PassedAchievementsTask;
        m_taskDataMgr.TaskStateData = info.TaskState;
        m_formationDataMgr.AtkFormation = info.AtkFormation;
        m_arenaDataMgr.m_ArenaInfo = info.TournamentInfo;
        // TournamentInfo is dereferenced here and below without a null check, as is SwearHeroInfo
        // further on. The login message must therefore carry both.
        m_arenaDataMgr.m_ArenaStoneList = info.TournamentInfo.StoneGoods;
        m_arenaDataMgr.m_ArenaSoulList = info.TournamentInfo.GhostGoods;
        m_formationDataMgr.RankFormation = info.TournamentFormation;
        m_formationDataMgr.GlobalArenaFormation = info.CrossDressFormation;
        // Writes through the singleton instead of this. Both are the same object when this pool is
        // the one SingletonMgr holds.
        SingletonMgr.GetDataPool().PlayerRes.ArenaSoul = info.TournamentInfo.TournamentGhost;
        SingletonMgr.GetDataPool().PlayerRes.ArenaStone = info.TournamentInfo.TournamentStone;
        SingletonMgr.GetDataPool().m_infiniteCityDataMgr.sweepWarFarMaxLevel = info.InfiniteMaxLevel;
        m_arenaDataMgr.lastRefreshTime = info.TournamentInfo.RefreshMallTime;
        m_shopDataMgr.StoreGoods = info.MallBuyInfo;
        m_shopDataMgr.SwearInfo = info.SwearHeroInfo;
        mWuTianKamikiBoxInfo = info.SwearHeroInfo.WutianKamikiBoxInfos;
        mZhiTianKamikiBoxInfo = info.SwearHeroInfo.ZhitianKamikiBoxInfos;
        mShangShanKamikiBoxInfo = info.SwearHeroInfo.ShanshangKamikiBoxInfos;
        // SwearSacrificeInfo is optional. When it is null, the hero kamiki fields keep their
        // previous values.
        if (info.SwearSacrificeInfo != null)
        {
            mHeroKamikiBoxInfo = info.SwearSacrificeInfo.BoxInfos;
            mHeroTimes = info.SwearSacrificeInfo.CurStorageNum;
            mHeroKamikiLuck = info.SwearSacrificeInfo.KamikiLuck;
            SwearHeroAddedAward2 = info.SwearSacrificeInfo.SwearHeroAddedAward;
            SwearHeroAddedOverAward2 = info.SwearSacrificeInfo.SwearHeroAddedOverAward;
        }
        SwearHeroAddedAward = info.SwearHeroInfo.SwearHeroAddedAward;
        SwearHeroAddedOverAward = info.SwearHeroInfo.SwearHeroAddedOverAward;
        mWuTianLastTimes = info.SwearHeroInfo.LastTimesSLeaderWuTian;
        mZhiTianLastTimes = info.SwearHeroInfo.LastTimesSLeaderZhiTian;
        mShangShanLastTimes = info.SwearHeroInfo.LastTimesSLeaderShangshan;
        m_tranningGroundDataMgr.m_GiftList = info.GiftInfos;
        m_tranningGroundDataMgr.m_TechnologyList = info.TechnologyInfos;
        m_tranningGroundDataMgr.m_TalentInfoList = info.TalentInfos;
        Mails = info.Mails;
        // Shares PlayerInfo's list instead of copying it.
        m_CompleteTriggerGuideList = PlayerInfo.TriggerGuideList;
        PlayerRes.m_DebrisList = info.Parts;
        PlayerRes.m_MaterialsList = info.Materials;
        m_SystemMessageList = info.SysMsgs;
        CountryWarOpenTime = info.CountryWarOpenTime;
        m_SysEvent = info.SysEvents;
        this.GetTwitterActiveRewardNum = info.BindingTwitterRewardGetTimes;
        mGhostMonster = info.GhostMonsters;
        mShopList = info.Shops;
        mCountryWarSeasonNum = info.CountryWarSeasonNo;
        mZhitianKamikiOpenTime = info.ZhitianKamikiOpenTime;
        mZhitianKamikiEndTime = info.ZhitianKamikiEndTime;
        mWutianKamikiOpenTime = info.WutianKamikiOpenTime;
        mWutianKamikiEndTime = info.WutianKamikiEndTime;
        mShangshanKamikiOpenTime = info.ShangshanKamikiOpenTime;
        mShangshanKamikiEndTime = info.ShangshanKamikiEndTime;
        mKamikiLuck = info.SwearHeroInfo.KamikiLuck;
        HuanWuShopDefaultValue = info.HuanwuShopDefaultValue4;
        // Unlocks card packs from the system events. SetState loops over the list without a null
        // check, so SysEvents must not be null.
        SetState(info.SysEvents);
        // Wraps each system message in a MsgData. Type 1 gets Time 1 and every other type gets
        // Int32.MaxValue.
        if (info.SysMsgs != null)
        {
            foreach (var d in info.SysMsgs)
            {
                MsgData data = new MsgData();
                data.MsgModel = d;
                data.MType = MsgData.EMsgType.SysMsg;

                if (d.Type == 1)
                {
                    data.Time = 1;
                }
                else
                {
                    data.Time = Int32.MaxValue;
                }
                m_MsgDataList.Add(data);
            }
        }
        m_shopDataMgr.m_ScoreGoods = info.InfiniteCityScoreGoods;
        m_activityDataMgr.m_ChallengActivityList =  info.ChallengeActivity;
        m_activityDataMgr.m_TabList = info.Classification;
        m_activityDataMgr.m_OperatingActivityList = info.Activity;
        m_activityDataMgr.m_ActivityProgressData = info.PlayerActivity;
        m_formationDataMgr.AttackRetinue = info.AttackBugy;
        m_formationDataMgr.ArenaRetinue = info.TournamentBugy;
        m_buildDataMgr.FunctionsBuildsList = info.FunctionsBuilds;
        m_buildDataMgr.BlockFunctionsBuildList = info.BlockFunctionsBuild;
        m_activityDataMgr.m_ClearChalengeActivityList = info.ClearChalengeActivity;
        m_activityDataMgr.m_CanSweepList = info.ActivityIsFriendMap;
        m_familyDataMgr.m_FamilyWar = info.FamilyWar;
        if (info.SwearEquipInfo != null)
        {
            m_shopDataMgr.m_BoxFreeTime = info.SwearEquipInfo.FreeSwearTime;
        }
        m_friendDataMgr.m_FriendApplicantList = info.FriendApplicant;
        m_friendDataMgr.m_FriendList = info.Friend;
        m_friendDataMgr.m_GiveStrengthList = info.GiveStrength;
        m_activityDataMgr.m_OpenCampaignId = info.CampaignBattleChapterId;
        m_activityDataMgr.m_CampaignBattleLevlList = info.CampaignBattleLevels;
		m_friendDataMgr.m_MyApplicantList = info.Applicant;
        m_friendDataMgr.m_FriendsExchange = info.FriendPointBuyInfo;
        // Runs after the friend and give-strength lists above are assigned, because it works on
        // them.
        m_friendDataMgr.DealWithGiveStregth();

        //无尽之战
        m_infiniteCityDataMgr.m_NoLimitCityTime = info.InfiniteCityOpenTime;
        //国庆活动
        m_festivalDataMgr.m_ChineseOpenTime = info.KamikiCardExchangeOpenTime;
        m_festivalDataMgr.m_ChineseCloseTime = info.KamikiCardExchangeEndTime;

        m_leagueDataMgr.m_url = info.ClientCorpsUrl;

        //无限城
        m_infiniteCityDataMgr.mInfiniteCityLevel = info.InfiniteCityLevel;
        m_infiniteCityDataMgr.mInfiniteCityPassLevelCount = info.InfiniteCityPassLevelCount;
        m_infiniteCityDataMgr.mInfiniteCityResetCount = info.InfiniteCityResetCount;
        m_infiniteCityDataMgr.mInfiniteCityScore = info.InfiniteCityScore;
        m_infiniteCityDataMgr.mInfiniteCityStar = info.InfiniteCityStar;
        m_infiniteCityDataMgr.InfiniteCityOpenTime = info.InfiniteCityOpenTime;

        // A fresh dictionary from leader id to blood. If a leader id appears twice, the later
        // entry overwrites the earlier one.
        m_infiniteCityDataMgr.mInfiniteCityLeaderBoodDic = new Dictionary<int, int>();
        foreach (var e in info.LeadersBlood)
        {
            m_infiniteCityDataMgr.mInfiniteCityLeaderBoodDic[e.LeaderId] = e.Blood;
        }
        m_infiniteCityDataMgr.mInfiniteCityGoodsList = info.InfiniteCityScoreGoods;
        PlayerRes.m_FunctionsItemList = info.FunctionsItems;
        m_infiniteCityDataMgr.mInfiniteCityInfo = info.InfiniteCitys;
        m_infiniteCityDataMgr.mInfiniteCityLeaders = info.LeadersOnBattle;
        // A skill id of 0 means no buff. Any other id is appended to the existing buff list, which
        // is not cleared here.
        if(info.InfiniteCitySkillId != 0)
        {
            m_infiniteCityDataMgr.mInfiniteCityBuffList.Add(info.InfiniteCitySkillId);
        }
        m_infiniteCityDataMgr.InfiniteCityRefreshTime = info.InfiniteCityRefreshTime;
        // Skips null and the literal text "Null". The array is only rebuilt when the first
        // comma-separated entry parses as an int. For example, "12,34,x" gives [12, 34, 0],
        // because TryParse writes 0 on failure. An empty string fails the first parse and leaves
        // the old array in place.
        if (info.InfiniteCityFriends != null && info.InfiniteCityFriends != "Null")
        {
            String[] buffString = info.InfiniteCityFriends.Split(',');
            Int32 temp;
            if (buffString.Length > 0 && Int32.TryParse(buffString[0], out temp))
            {
                m_infiniteCityDataMgr.InfiniteCityFriends = new int[buffString.Length];
                for (int i = 0; i < buffString.Length; i++)
                {
                    Int32.TryParse(buffString[i], out m_infiniteCityDataMgr.InfiniteCityFriends[i]);
                }
            }
        }
        //邀请码
        m_activityDataMgr.m_InviteCode = info.InviteCode;
        m_activityDataMgr.mIsInvited = info.IsInvited;
        m_activityDataMgr.mInvitePlayerList = info.InviteCodePlayers;
        m_activityDataMgr.mInviteCodeStateList = info.InviteCodeStates;
        m_activityDataMgr.mInviteOpenTime = info.InviteCodeOpenTime;
        m_leagueDataMgr.m_PlayerLeagueInfo = info.PlayerleagueInfo;
        m_leagueDataMgr.m_LeagueInfo = info.LeagueInfo;

        // The invite count is only updated when both the player league info and its invite list
        // are present. Otherwise it keeps its old value.
        if (m_leagueDataMgr.m_PlayerLeagueInfo != null && m_leagueDataMgr.m_PlayerLeagueInfo.LeagueInvites != null)
        {
            m_leagueDataMgr.LeagueInviteCount = m_leagueDataMgr.m_PlayerLeagueInfo.LeagueInvites.Count;
        }
        m_leagueDataMgr.m_OpenLeagueTime = info.LeagueOpenTime;

        // Copies each applicant into the reminder manager's temporary list, appending to whatever
        // that list already holds.
        if (m_leagueDataMgr.m_LeagueInfo != null)
        {
            for (int i = 0; i < m_leagueDataMgr.m_LeagueInfo.LeagueApplicants.Count; i++)
            {
                SingletonMgr.GetDataPool().m_leagueReminderMgr.TempLeagueApplicantList.Add(m_leagueDataMgr.m_LeagueInfo.LeagueApplicants[i]);
            }
        }

        m_leagueDataMgr.m_LeagueWarOpenTime = info.LeagueWarOpenTime;
        m_countryWarBattles = info.CountryWarBattles;
        m_FacebookRewardGetTimes = info.FacebookRewardGetTimes;
        m_facebookRewardCanGet = info.FacebookRewardCanGet;
        m_isFirstMonthCardRewardCanGet = info.IsFirstMonthCardRewardCanGet;
        m_isFirstMonthCardRewardGet = info.IsFirstMonthCardRewardGet;
        m_SwearGhostMonsterInfo = info.SwearGhostMonsterInfo;
        m_SwearEquipInfo = info.SwearEquipInfo;
        // Reads MaxVipLevel from the vip_lv table.
        GetMaxVipLevel();
        // Builds the recharge-item URL from the SDK's API domain, the channel and the server id.
        // Only the SDK type tested below URL-encodes the channel and server id.
        string platformdomain = string.Empty;
        platformdomain = FrameUtil.GetSDKSpecialBase().GetApiResDomainName();
        if (CommonUseConfig.m_sdkType == ESdkType.enNHNAndroid)
        {
            m_cacheUrl = "http://" + platformdomain + "/web/server/recahrgeItem?channelId=" + GUtil.ToUrlEncode(CommonUseConfig.m_Channel) + "&serverId=" + GUtil.ToUrlEncode(s_ServerID);
        }
        else
        {
            m_cacheUrl = "http://" + platformdomain + "/web/server/recahrgeItem?channelId=" + CommonUseConfig.m_Channel + "&serverId=" + s_ServerID;
        }
        // The request is asynchronous. m_rechargeData stays as it was until
        // GetRechargeItemCallback runs.
        FrameUtil.GetHttpsPost().SendHttp(m_cacheUrl, new HttpCallback(GetRechargeItemCallback), true, true);
        m_chatDataMgr.ConvertStrangerChatModel(info.StrangetChatModels);
        m_chatDataMgr.ReadedLeagueChatId = info.ReadedLeagueChatId;
        // Chat setup runs after the stranger chats and the read league chat id are stored, which
        // it may rely on.
        m_chatDataMgr.GetChatInfo();
        m_activityDataMgr.Init();
        ServerMaxCapa = info.ServerMaxCapa;
        m_CountryWarOpenTime = info.CountryWarOpenTime;
        m_CountryWarEndTime = info.CountryWarEndTime;
        m_ChallengeResults = info.TryAtkTournamentResults;
        
        // GuessCard is only replaced when present, so an absent one keeps the previous value. The
        // anniversary time is always overwritten.
        if (info.Anniversary != null && info.Anniversary.GuessCard != null)
        {
            mGuessCardList = info.Anniversary.GuessCard;
        }
        mAnniversaryTime = info.AnniversaryTime;

        if (info.Anniversary != null)
        {
            mGetRewardTasksIds = info.Anniversary.AwardTaskId;
            OngoingTasks = info.Anniversary.OngoingTasks;
            mDrawlotteryList = info.Anniversary.ItemId;
            mDrawLotteryGetRewardInfo = info.Anniversary.IndexState;
        }
        m_internationalId = info.PlayerInfo.LanguageId;

        m_ServerActivityTimeModule = info.ServerActivityTimeModule;
        m_Bingo = info.Bingo;

        m_godSoulDataMgr.m_SoulCaliburInfos = info.SoulCaliburInfos;
        // Makes sure the god-soul list is never null, so later code such as UpdateOrAddGodSoul can
        // use it without checking.
        if (m_godSoulDataMgr.m_SoulCaliburInfos == null)
        {
            m_godSoulDataMgr.m_SoulCaliburInfos = new List<SoulCalibur>();
        }

        m_hasTriggerGodSoulGuide = info.SoulCaliburStep;
        mLeagueWarWeekTimeNum = info.LeagueWarWeekTimeNum;
        mGlobalArenaDataMgr.m_PlayerCrossDressInfo = info.PlayerCrossDressInfo;
        // Event 20282 is dispatched only when cross-dress info arrived at login.
        if (mGlobalArenaDataMgr.m_PlayerCrossDressInfo != null)
        {
            SingletonMgr.GetEventMgr().DispatchEvent(20282, null);
        }
        m_heroRecallActivity = info.RegressionActivityInfo;
        m_recallActivity = info.RecallActivityInfo;
        m_mineInfo = info.MineInfo;
        m_fourSacrifices = info.FourSacrifices;
        // A CrossDressTime of 0 is treated as absent. For example, a CrossDressTime of 1,000,500
        // with a server time of 1,000,000 stores a difference of 500 ms.
        if (info.CrossDressTime != 0)
        {
            m_globalArenaTime = info.CrossDressTime;
            m_globalArenaTimeDifference = m_globalArenaTime - SingletonMgr.GetHeartBeatMgr().GetServerTime();
        }
        m_formationDataMgr.m_atkFormationMasterId = info.PlayerInfo.AtkFormationMasterId;
        m_formationDataMgr.m_arenaFormationMasterId = info.PlayerInfo.ArenaFormationMasterId;
        m_formationDataMgr.m_crossFormationMasterId = info.PlayerInfo.CrossFormationMasterId;
    }

    /// <summary>
    /// The recharge URL last built by Init.
    /// </summary>
    string m_cacheUrl = string.Empty;

    /// <summary>
    /// Handles the recharge-list reply. The bytes are decoded as UTF-8 JSON into a list, and the
    /// list is sorted with CompareRechargeData. Product data is requested only on
    /// RuntimePlatform.IPhonePlayer, and event 20230 is dispatched. On failure it only logs, and
    /// m_rechargeData keeps its previous value, which is still null if no earlier call succeeded.
    /// </summary>
    private void GetRechargeItemCallback(bool isSuccess, byte[] data)
    {
        if (isSuccess)
        {
            string resultJson = Encoding.UTF8.GetString(data);
            m_rechargeData = JsonMapper.ToObject<List<RechargeData>>(resultJson);

            m_rechargeData.Sort(new CompareRechargeData());

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                IOSIAPManager.RequestProductData();
            }
            SingletonMgr.GetEventMgr().DispatchEvent(20230, null);
        }
        else
        {
            Debug.LogError("GetRechargeItemCallback");
        }
    }

	/// <summary>
	/// Stores the country-war formation from the change message and logs its city object id at
	/// error level.
	/// </summary>
	public void SetCountryFormation(CountryWarFormationChangedS2C formation)
	{
		GlobalWarFormation = formation.CountryWarFormation;
        Debug.LogError(GlobalWarFormation.CityObjId);
	}

    /// <summary>
    /// Applies a reward message by assigning its values directly. The message's coin, food, VIP,
    /// experience and other fields therefore become the new totals rather than being added to the
    /// current ones. Passing savePlayerLevel as false keeps the current level but still overwrites
    /// Exp. A null message does nothing.
    /// </summary>
    public void SetMsgReward(Msg.Reward msgReward, bool savePlayerLevel = true)
    {
        if (msgReward != null)
        {
            SingletonMgr.GetDataPool().PlayerRes.Coin = msgReward.Coin;
            SingletonMgr.GetDataPool().PlayerRes.Food = msgReward.Food;
            SingletonMgr.GetDataPool().PlayerRes.Hammer = msgReward.Hammer;
            SingletonMgr.GetDataPool().PlayerRes.Money = msgReward.Money;
            SingletonMgr.GetDataPool().PlayerRes.Point = msgReward.PositionsIntegral;
            SingletonMgr.GetDataPool().PlayerRes.Strength = msgReward.Strength;
            SingletonMgr.GetDataPool().PlayerRes.Wood = msgReward.CountryWarWoodNum;
            SingletonMgr.GetDataPool().PlayerRes.Iron = msgReward.CountryWarOreNum;
            SingletonMgr.GetDataPool().PlayerRes.ReservesNum = msgReward.CountrywarReservesNum;
            SingletonMgr.GetDataPool().PlayerInfo.CurVIPLv = msgReward.VipLevel;
            SingletonMgr.GetDataPool().PlayerInfo.CurVIPExp = msgReward.VipExp;
            if (savePlayerLevel) 
            {
                SingletonMgr.GetDataPool().PlayerInfo.Level = msgReward.PlayerLV;
            }
            SingletonMgr.GetDataPool().PlayerInfo.Exp = msgReward.Exp;
            // Arena stone and ghost are written onto the arena info object. m_ArenaInfo must
            // therefore be set, which Init does from TournamentInfo.
            SingletonMgr.GetDataPool().m_arenaDataMgr.m_ArenaInfo.TournamentStone = msgReward.TournamentStone;
            SingletonMgr.GetDataPool().m_arenaDataMgr.m_ArenaInfo.TournamentGhost = msgReward.TournamentGhost;
            SingletonMgr.GetDataPool().PlayerRes.BoxKey = msgReward.BoxKey;
            SingletonMgr.GetDataPool().PlayerRes.FriendShipNum = msgReward.FriendPoint;

            // Only a changed pumpkin lantern id is stored and announced with event 20232, so
            // repeating the same id dispatches nothing.
            if (msgReward.PumpkinLanternId != SingletonMgr.GetDataPool().PlayerInfo.m_PumpkinLanternId)
            {
                SingletonMgr.GetDataPool().PlayerInfo.m_PumpkinLanternId = msgReward.PumpkinLanternId;
                SingletonMgr.GetEventMgr().DispatchEvent(20232, msgReward.PumpkinLanternId);
            }
            // Each optional collection is skipped when null. Otherwise each item is merged through
            // its manager's setter instead of replacing the whole list.
            if (msgReward.RewardLeaders != null)
            {
                foreach (var leaderInfo in msgReward.RewardLeaders)
                {
                    SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(leaderInfo);
                }
            }
            if(msgReward.RewardEquips != null)
            {
                foreach(var euipInfo in msgReward.RewardEquips)
                {
                    SingletonMgr.GetDataPool().m_equipDataMgr.SetMsgEquipInfo(euipInfo);
                }  
            }
            if (msgReward.RewardParts != null)
            {
                foreach (var debrisInfo in msgReward.RewardParts)
                {
                    this.PlayerRes.SetMsgDebris(debrisInfo);
                }
            }
            if (msgReward.RewardMaterials != null)
            {
                foreach (var materialInfo in msgReward.RewardMaterials)
                {
                    this.PlayerRes.SetMaterial(materialInfo);
                }
            }
            if(null != msgReward.FunctionsItems)
            {
                foreach(var functionItemInfo in msgReward.FunctionsItems)
                {
                    this.PlayerRes.SetFunctionsItem(functionItemInfo);
                }
            }
            if (msgReward.RewardGemStones != null)
            {
                foreach (var gemStone in msgReward.RewardGemStones)
                {
                    SetGemStoneItem( gemStone );
                }
            }
            if (msgReward.RewardSoulCaliburs != null)
            {
                foreach (var godSoul in msgReward.RewardSoulCaliburs)
                {
                    m_godSoulDataMgr.UpdateOrAddGodSoul( godSoul );
                }
            }
            if (msgReward.RewardGhostMonster != null)
            {
                foreach (var monster in msgReward.RewardGhostMonster)
                {
                    UpdateGhostMonster(monster);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the first stored monster with the same Id, or appends it when none matches. Sending
    /// Id 5 twice leaves one entry holding the second data.
    /// </summary>
    void UpdateGhostMonster(GhostMonster data)
    {
        for (int i = 0; i < mGhostMonster.Count; i++)
        { 
            if(data.Id == mGhostMonster[i].Id)
            {
                mGhostMonster[i] = data;
                return;
            }
        }
        mGhostMonster.Add(data);
    }

    /// <summary>
    /// Same replace-or-append rule keyed by InstId, applied to the singleton's gem list. A null gem
    /// is ignored.
    /// </summary>
    void SetGemStoneItem(GemStone data)
    {
        if (data != null)
        {
            for (int i = 0; i < SingletonMgr.GetDataPool().mGemStoneList.Count; i++)
            {
                if (SingletonMgr.GetDataPool().mGemStoneList[i].InstId == data.InstId)
                {
                    SingletonMgr.GetDataPool().mGemStoneList[i] = data;
                    return;
                }
            }
            SingletonMgr.GetDataPool().mGemStoneList.Add(data);
        }
    }

    /// <summary>
    /// Builds display icons for one row of the reward table. The row's five resource amounts are
    /// checked in a fixed order, then its five item slots, and each nonzero amount adds one entry.
    /// For example, a row with coin 100 and Counts_2 3 gives a coin icon of 100 followed by an icon
    /// for Items_2 with Num 3. Resource names go through MultiLanguageUtil, while item names come
    /// straight from the items table.
    /// </summary>
    public static List<IconData> GetRewardData(int rewardId)
    {
        List<IconData> iconDataList = new List<IconData>();
        TDStruct.reward reward = TDRoot.getTable("reward").GetStruct<TDStruct.reward>(rewardId);
        if (reward.Reward_coin != 0)
        {
            IconData iconData = new IconData(EResrouceIcon.enCoin);
            iconData.Name = MultiLanguageUtil.ConvertLanguage("铜钱");
            iconData.Num = reward.Reward_coin;
            iconDataList.Add(iconData);
        }
        if (reward.Reward_food != 0)
        {
            IconData iconData = new IconData(EResrouceIcon.enFood);
            iconData.Num = reward.Reward_food;
            iconData.Name = MultiLanguageUtil.ConvertLanguage("粮食");
            iconDataList.Add(iconData);
        }
        if (reward.Reward_gold != 0)
        {
            IconData iconData = new IconData(EResrouceIcon.enGold);
            iconData.Num = reward.Reward_gold;
            iconData.Name = MultiLanguageUtil.ConvertLanguage("判金");
            iconDataList.Add(iconData);
        }
        if (reward.Reward_hummer != 0)
        {
            IconData iconData = new IconData(EResrouceIcon.enHammer);
            iconData.Num = reward.Reward_hummer;
            iconData.Name = MultiLanguageUtil.ConvertLanguage("锤子");
            iconDataList.Add(iconData);
        }
        if (reward.Reward_power != 0)
        {
            IconData iconData = new IconData(EResrouceIcon.enHeath);
            iconData.Num = reward.Reward_power;
            iconData.Name = MultiLanguageUtil.ConvertLanguage("体力");
            iconDataList.Add(iconData);
        }
        if (reward.Counts_1 != 0)
        {
            TDStruct.items items = TDRoot.getTable("items").GetStruct<TDStruct.items>(reward.Items_1);
            IconData iconData = new IconData(items, 0, false);
            iconData.Num = reward.Counts_1;
            iconData.Name = items.name;
            iconDataList.Add(iconData);
        }
        if (reward.Counts_2 != 0)
        {
            TDStruct.items items = TDRoot.getTable("items").GetStruct<TDStruct.items>(reward.Items_2);
            IconData iconData = new IconData(items, 0, false);
            iconData.Num = reward.Counts_2;
            iconData.Name = items.name;
            iconDataList.Add(iconData);
        }
        if (reward.Counts_3 != 0)
        {
            TDStruct.items items = TDRoot.getTable("items").GetStruct<TDStruct.items>(reward.Items_3);
            IconData iconData = new IconData(items, 0, false);
            iconData.Num = reward.Counts_3;
            iconData.Name = items.name;
            iconDataList.Add(iconData);
        }
        if (reward.Counts_4 != 0)
        {
            TDStruct.items items = TDRoot.getTable("items").GetStruct<TDStruct.items>(reward.Items_4);
            IconData iconData = new IconData(items, 0, false);
            iconData.Num = reward.Counts_4;
            iconData.Name = items.name;
            iconDataList.Add(iconData);
        }
        if (reward.Counts_5 != 0)
        {
            TDStruct.items items = TDRoot.getTable("items").GetStruct<TDStruct.items>(reward.Items_5);
            IconData iconData = new IconData(items, 0, false);
            iconData.Num = reward.Counts_5;
            iconData.Name = items.name;
            iconDataList.Add(iconData);
        }
        return iconDataList;
    }


    /// <summary>
    /// Makes one icon per ItemSimple in order, using the items table row for its Id and its Count
    /// as Num. Name is not set here, and Items must not be null.
    /// </summary>
    public static List<IconData> GetIconDataList(List<ItemSimple> Items)
    {
        List<IconData> iconDataList = new List<IconData>();
        for (int i = 0; i < Items.Count; i++)
        {
            TDStruct.items items = TDRoot.getTable("items").GetStruct<TDStruct.items>(Items[i].Id);
            IconData iconData = new IconData(items, 0, false);
            iconData.Num = Items[i].Count;
            iconDataList.Add(iconData);
        }
        return iconDataList;
    }
    /// <summary>
    /// The loop only assigns on its last pass, so MaxVipLevel ends up as the lv of the table's last
    /// row. An empty table leaves it unchanged.
    /// </summary>
    public void GetMaxVipLevel()
    {
        TDStruct.vip_lv[] vip = TDRoot.getTable("vip_lv").GetAllStruct<TDStruct.vip_lv>();
        for (int i = 0; i < vip.Length; i++)
        {
            if (i == vip.Length - 1)
            {
                MaxVipLevel = vip[i].lv;
            }
        }
    }
    /// <summary>
    /// Returns clones of the recharge entries, so callers can change them without touching the
    /// stored list. Before the callback fills the list, it returns a new empty list.
    /// </summary>
    public List<RechargeData> GetRechargetDataList()
    {
        if (m_rechargeData == null)
        {
            return new List<RechargeData>();
        }
        List<RechargeData> list = new List<RechargeData>();
        foreach (var v in m_rechargeData)
        {
            var copy = (v.Clone()) as RechargeData;
            list.Add(copy);
        }
        return list;
    }
    /// <summary>
    /// Returns the first stored entry with this rechargeId, not a copy, or null when there is none
    /// or the list is not loaded.
    /// </summary>
    public RechargeData GetRechargeData(int id)
    {
        if (m_rechargeData == null)
        {
            return null;
        }
        foreach (var v in m_rechargeData)
        {
            if (v.rechargeId == id)
            {
                return v;
            }
        }
        return null;
    }
    /// <summary>
    /// Same as GetRechargeData but matches on gameItemId.
    /// </summary>
    public RechargeData GetRechargeDataByItemID(int id)
    {
        if (m_rechargeData == null)
        {
            return null;
        }
        foreach (var v in m_rechargeData)
        {
            
            if (v.gameItemId == id)
            {
                return v;
            }
        }
        return null;
    }
    /// <summary>
    /// For each event whose State is nonzero, looks up its BigEvents row. UnlockCardPack values 8,
    /// 10 and 12 turn on CardpackA, B and C; other values leave the flags alone.
    /// </summary>
    public void SetState(List<Msg.SysEvent> eventData)
    {
        for (int i = 0; i < eventData.Count; i++)
        {
            if (eventData[i].State != 0)
            {
                TDStruct.BigEvents eventslib = TDRoot.getTable("BigEvents").GetStruct<TDStruct.BigEvents>(eventData[i].EventId);
                if (eventslib.UnlockCardPack == 8)
                {
                    CardpackA = true;
                }
                if (eventslib.UnlockCardPack == 10)
                {
                    CardpackB = true;
                }
                if (eventslib.UnlockCardPack == 12)
                {
                    CardpackC = true;
                }
            }
        }
    }

    /// <summary>
    /// Builds a list of finished groups from the collect-exchange info and the AspireActivity
    /// table. For items with Id 1, 3 or 4, each collected id that matches a table row of the same
    /// Type adds that Id once. Id 2 adds 2 only when its collected count equals the number of Type
    /// 2 rows. If exactly four entries result, 5 is appended. With one matching id each for 1, 3
    /// and 4 and a full group 2, the result is [1, 2, 3, 4, 5].
    /// </summary>
    public List<int> CheckIsFinishedActivity()
    {
        List<int> completedList = new List<int>();
        if (SingletonMgr.GetDataPool().mCollectEchangeInfo != null)
        {
            TDStruct.AspireActivity[] aspireActivity = TDRoot.getTable("AspireActivity").GetAllStruct<TDStruct.AspireActivity>();
            for (int i = 0; i < SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem.Count; i++)
            {
                if (SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].Id == 1)
                {
                    for (int j = 0; j < SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].CollectIds.Count; j++)
                    {
                        for (int k = 0; k < aspireActivity.Length; k++)
                        {
                            if (aspireActivity[k].Type == 1 && SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].CollectIds[j] == aspireActivity[k].id)
                            {
                                completedList.Add(1);
                                // Stops the table scan for this collected id after the first
                                // matching row, so one collected id adds at most one entry.
                                break;
                            }
                        }
                    }
                }
                else if (SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].Id == 2)
                {
                    List<TDStruct.AspireActivity> templist = new List<TDStruct.AspireActivity>();
                    for (int k = 0; k < aspireActivity.Length; k++)
                    {
                        if (aspireActivity[k].Type == 2)
                        {
                            templist.Add(aspireActivity[k]);
                        }
                    }
                    if (SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].CollectIds.Count == templist.Count)
                    {
                        completedList.Add(2);
                    }
                }
                else if (SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].Id == 3)
                {
                    for (int j = 0; j < SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].CollectIds.Count; j++)
                    {
                        for (int k = 0; k < aspireActivity.Length; k++)
                        {
                            if (aspireActivity[k].Type == 3 && SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].CollectIds[j] == aspireActivity[k].id)
                            {
                                completedList.Add(3);
                                break;
                            }
                        }
                    }
                }
                else if (SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].Id == 4)
                {
                    for (int j = 0; j < SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].CollectIds.Count; j++)
                    {
                        for (int k = 0; k < aspireActivity.Length; k++)
                        {
                            if (aspireActivity[k].Type == 4 && SingletonMgr.GetDataPool().mCollectEchangeInfo.CollectExchangeItem[i].CollectIds[j] == aspireActivity[k].id)
                            {
                                completedList.Add(4);
                                break;
                            }
                        }
                    }
                }
            }
        }
        if (completedList.Count == 4)
        {
            completedList.Add(5);
        }
        return completedList;
    }

    /// <summary>
    /// Maps each claimed reward id to its group number: 1 to 4 map to themselves, 10000 maps to 5,
    /// and all other ids are ignored. mCollectEchangeInfo is read without a null check, so it must
    /// be set.
    /// </summary>
    public List<int> CheckIsGetReward()
    {
        List<int> rewardList = new List<int>();

        for (int j = 0; j < SingletonMgr.GetDataPool().mCollectEchangeInfo.GetRewardIds.Count; j++)
        {
            switch (SingletonMgr.GetDataPool().mCollectEchangeInfo.GetRewardIds[j])
            {
                case 1:
                    rewardList.Add(1);
                    break;
                case 2:
                    rewardList.Add(2);
                    break;
                case 3:
                    rewardList.Add(3);
                    break;
                case 4:
                    rewardList.Add(4);
                    break;
                case 10000:
                    rewardList.Add(5);
                    break;
            }
        }
        return rewardList;
    }

    /// <summary>
    /// Indexes the seven-gods id array by the server date's day of month minus one, so the 15th
    /// reads index 14. Returns 0 when no seven-gods info has arrived.
    /// </summary>
    public int GetTodaySevenGodsId()
    {
        int getday = new int();
        if (SingletonMgr.GetDataPool().m_OpenSevenGodsInfo != null)
        {
            long servertime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            getday = SingletonMgr.GetDataPool().m_OpenSevenGodsInfo.SevenGodsId[TimeUtil.ConvertTimeToDateTime(servertime).Day - 1];
        }
        return getday;
    }

    /// <summary>
    /// Routes one received item by its items-table type. Type 1 merges each equip, 2 sets the
    /// leader, 3 adds a part and 4 adds a material. Types 15 and 16 append gem stones and the ghost
    /// monster without checking for existing ones, unlike SetGemStoneItem and UpdateGhostMonster.
    /// Any other type is ignored.
    /// </summary>
    public void AddMsgItem(Item item)
    {
        TDStruct.items itemTranslate = TDRoot.getTable("items").GetStruct<TDStruct.items>(item.ItemId);
        switch (itemTranslate.type)
        {
            case 1:
                if (item.Equip != null)
                {
                    for (int i = 0; i < item.Equip.Count; i++)
                    {
                        SingletonMgr.GetDataPool().m_equipDataMgr.SetMsgEquipInfo(item.Equip[i]);
                    }
                    break;
                }
                else
                {
                    break;
                }
            case 2:
                SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(item.Leader);
                break;
            case 3:
                SingletonMgr.GetDataPool().PlayerRes.AddDebris(item.Part);
                break;
            case 4:
                SingletonMgr.GetDataPool().PlayerRes.AddMaterial(item.Material);
                break;
            case 15:
                if (item.GemStones != null)
                {
                    for (int i = 0; i < item.GemStones.Count; i++)
                    {
                        SingletonMgr.GetDataPool().mGemStoneList.Add(item.GemStones[i]);
                    }
                }
                break;
            case 16:
                SingletonMgr.GetDataPool().mGhostMonster.Add(item.GhostMonster);
                break;
        }
    }

    /// <summary>
    /// Applies AddMsgItem to each item in order; the list must not be null.
    /// </summary>
    public void AddMsgItem(List<Item> itemList)
    {
        for(int i = 0; i < itemList.Count; i ++)
        {
            AddMsgItem(itemList[i]);
        }
    }

    /// <summary>
    /// Returns the first ghost monster with FormationType 1, or null if there is none.
    /// </summary>
    public GhostMonster GetFormationMonsterInfo()
    {
        GhostMonster monsterInfo = null;
        for (int i = 0; i < mGhostMonster.Count; i++)
        {
            if (mGhostMonster[i].FormationType == 1)
            {
                monsterInfo = mGhostMonster[i];
                break;
            }
        }
        return monsterInfo;      
    }

    /// <summary>
    /// For the global arena, the right slot is the first monster with CrossType 302. Otherwise it
    /// is the first with FormationType 202. Returns null when none matches.
    /// </summary>
    public GhostMonster GetFormationMonsterRightInfo(bool isGlobalArena)
    {
        GhostMonster monsterInfo = null;
        for (int i = 0; i < mGhostMonster.Count; i++)
        {
            if (isGlobalArena)
            {
                if (mGhostMonster[i].CrossType == 302)
                {
                    monsterInfo = mGhostMonster[i];
					break;
                }
            }
            else
            {
				if(mGhostMonster[i].FormationType == 202)
				{
					monsterInfo = mGhostMonster[i];
					break;
				}
            }

        }
        return monsterInfo;
    }

    /// <summary>
    /// Mirror of the right-slot lookup, using CrossType 301 or FormationType 201.
    /// </summary>
    public GhostMonster GetFormationMonsterLeftInfo(bool isGlobalArena)
    {
        GhostMonster monsterInfo = null;
        for (int i = 0; i < mGhostMonster.Count; i++)
        {
            if (isGlobalArena)
            {
                if (mGhostMonster[i].CrossType == 301)
                {
                    monsterInfo = mGhostMonster[i];
					break;
                }
            }
            else
            {
				if(mGhostMonster[i].FormationType == 201)
				{
					monsterInfo = mGhostMonster[i];
					break;
				}
            }
        }
        return monsterInfo;
    }

    /// <summary>
    /// Replaces the stored shop that has the same ShopType. A null shop, a missing list or an
    /// unmatched type changes nothing, so this never adds a shop.
    /// </summary>
    public void SetShop(Shop shop)
    {
        if (shop != null && SingletonMgr.GetDataPool().mShopList != null)
        {
            for (int i = 0;i < SingletonMgr.GetDataPool().mShopList.Count; i ++)
            {
                if (SingletonMgr.GetDataPool().mShopList[i].ShopType == shop.ShopType)
                {
                    SingletonMgr.GetDataPool().mShopList[i] = shop;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Returns the first shop of this type, or null when none matches.
    /// </summary>
    public Shop GetShop(int ShopType)
    {
        for (int i = 0; i < SingletonMgr.GetDataPool().mShopList.Count; i++)
        {
            if (SingletonMgr.GetDataPool().mShopList[i].ShopType == ShopType)
            {
                return SingletonMgr.GetDataPool().mShopList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Shop type 1 counts as open only when today's day of month appears among the entries from
    /// index 2 on. Its LastRefreshTime must also fall between today's start hour:00:00 and end
    /// hour:59:59. For example, with [10, 12, 5, 20] on the 20th, a refresh at 11:30 that day
    /// returns true. Both hours must lie in 0–23, or the DateTime constructor throws.
    /// </summary>
    public bool IsOpenShop()
    {
        if (GetShop(1) != null)
        {
            for (int i = 2; i < HuanWuShopDefaultValue.Count; i++)
            {
                DateTime curTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
                if (curTime.Day == HuanWuShopDefaultValue[i])
                {
                    DateTime lastTime = TimeUtil.ConvertTimeToDateTime(GetShop(1).LastRefreshTime);
                    DateTime startTime = new DateTime(curTime.Year, curTime.Month, curTime.Day, HuanWuShopDefaultValue[ 0 ], 0, 0);
                    DateTime endTime = new DateTime(curTime.Year, curTime.Month, curTime.Day, HuanWuShopDefaultValue[ 1 ], 59, 59);
                    if (lastTime >= startTime && lastTime <= endTime)
                    {
                        return true;
                    }
                }
            }
             
        }
        return false;

    }
    /// <summary>
    /// Uses the activity module with Id 3. Its Value entries from index 2 on are read as days of
    /// the month, and the largest becomes the end day at 23:59:59 of the current month. On the
    /// 10th, entries 3 and 17 give an end on the 17th, so it is open. Without the module, the end
    /// equals now, the difference is 0 and the result is false.
    /// </summary>
    public bool IsOpenRuins()
    {
		bool isOpen = false;

        ServerActivityTimeModule module = null;

        for (int i = 0; i < SingletonMgr.GetDataPool().m_ServerActivityTimeModule.Count; i++)
        {
            if (SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].Id == 3)
            {
                module = SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i];
                break;
            }
        }
        DateTime TodayTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());
        DateTime EndTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());


        if (module != null)
        {
            string[] dataStrs = module.Value.Split(',');

            //解析活动结束时间
            int endDay = 0;
            // int.Parse throws on a non-numeric entry. If no entries follow index 1, endDay stays
            // 0, which is out of range for the DateTime constructor below.
            for (int i = 2; i < dataStrs.Length; i++)
            {
                if (endDay < int.Parse(dataStrs[i]))
                {
                    endDay = int.Parse(dataStrs[i]);
                }
            }
            EndTime = new DateTime(EndTime.Year, EndTime.Month, endDay, 23, 59, 59);
            
        }

        // Both moments go through TimeUtil.GetTimeZoneServerTime, and only the sign of their
        // difference matters.
        long closeTime = TimeUtil.GetTimeZoneServerTime(EndTime.Year, EndTime.Month, EndTime.Day, EndTime.Hour, EndTime.Minute, EndTime.Second)
    - TimeUtil.GetTimeZoneServerTime(TodayTime.Year, TodayTime.Month, TodayTime.Day, TodayTime.Hour, TodayTime.Minute, TodayTime.Second);
        if (closeTime > 0)
        {
            isOpen = true;
        }

		return isOpen;
    }

    /// <summary>
    /// Open strictly between the activity's StartTime and StartTime plus a number of days. That
    /// number is default_value row 259's value multiplied by m_dayMS. With a value of 7 and start
    /// S, it is open when S &lt; now &lt; S + 604,800,000. It is closed when no activity data has
    /// arrived.
    /// </summary>
    public bool IsOpenHeroRecall()
    {
        bool isOpen = false;
        if(m_heroRecallActivity != null)
        {
            //武将召回开放等级
            TDStruct.default_value recallLevel = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(259);
            //活动结束时间戳
            var endTime = SingletonMgr.GetDataPool().m_heroRecallActivity.StartTime + recallLevel.value * m_dayMS;
            if(endTime > SingletonMgr.GetHeartBeatMgr().GetServerTime() && SingletonMgr.GetDataPool().m_heroRecallActivity.StartTime < SingletonMgr.GetHeartBeatMgr().GetServerTime())
            {
                isOpen = true;
            }
        }

        return isOpen;
    }

    /// <summary>
    /// Maps the configured SDK type to 0, 1, 2 or 3. The checked sets do not overlap, so at most
    /// one branch applies, and unlisted types give 0.
    /// </summary>
    public static int GetInternational()
    {
        int international = 0;
        if (CommonUseConfig.m_sdkType == ESdkType.enFuncent || CommonUseConfig.m_sdkType == ESdkType.enOtaku)
        {
            international = 1;
        }

        if(CommonUseConfig.m_sdkType == ESdkType.enNHNAndroid || CommonUseConfig.m_sdkType == ESdkType.enNHNIOS)
        {
            international = 1;
        }

        if (CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroid || CommonUseConfig.m_sdkType == ESdkType.en6WaveIos)
        {
            international = 2;
        }

        if (CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroidHk || CommonUseConfig.m_sdkType == ESdkType.en6WaveIosHk)
        {
            international = 3;
        }

        return international;
    }

    /// <summary>
    /// Finds the first module with this id and checks that the server time lies strictly between
    /// its BeginTime and EndTime strings. These are parsed with DateTime.TryParse, and a failed
    /// parse leaves the DateTime default. A missing module gives false.
    /// </summary>
    public bool IsOpenActive(int aid)
    {
        ServerActivityTimeModule module = null;

        for (int i = 0; i < SingletonMgr.GetDataPool().m_ServerActivityTimeModule.Count; i++)
        {
            if (SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].Id == aid)
            {
                module = SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i];
                break;
            }
        }

        bool isOpen = false;
        if (module != null)
        {
            DateTime beginTime = new DateTime();
            DateTime endTime = new DateTime();

            DateTime nowTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());




            DateTime.TryParse(module.BeginTime, out beginTime);
            DateTime.TryParse(module.EndTime, out endTime);

            if (nowTime > beginTime && nowTime < endTime)
            {
                isOpen = true;
            }
        }
        return isOpen;
    }

    /// <summary>
    /// Returns a module with this id only when it is open now, checked the same way as
    /// IsOpenActive. A closed match does not end the loop, so a later module with the same id can
    /// still be returned. Returns null when none is open.
    /// </summary>
    public ServerActivityTimeModule GetOpenActive(ServerActivityIDEnum aid)
    {
        ServerActivityTimeModule module = null;

        for (int i = 0; i < SingletonMgr.GetDataPool().m_ServerActivityTimeModule.Count; i++)
        {
            if (SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i].Id == (int)aid)
            {
                module = SingletonMgr.GetDataPool().m_ServerActivityTimeModule[i];
                DateTime beginTime = new DateTime();
                DateTime endTime = new DateTime();

                DateTime nowTime = TimeUtil.ConvertTimeToDateTime(SingletonMgr.GetHeartBeatMgr().GetServerTime());




                DateTime.TryParse(module.BeginTime, out beginTime);
                DateTime.TryParse(module.EndTime, out endTime);

                if (nowTime > beginTime && nowTime < endTime)
                {
                    break;
                }
                else
                {
                    module = null;
                }
            }
        }

        return module;
    }
}
