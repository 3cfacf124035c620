using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Values are implicit, starting with enDevelopment = 0. Inserting a channel in the middle shifts
/// every later value.
/// </summary>
public enum ESdkType
{
    enDevelopment, //开发版本
    enIOS,
    enOtaku,
    enXiaomi,
    enBaidu,
    enUC,
    en360,
    enVivo, 
    enOppo,
    enHuawei,
    enSina,
    enGuopan,
    enQianbao,
    enYijie, 
    enGooglePlay,
    enQoo,
	kuaifa,
	tianji,
	en6WaveAndroid,
	en6WaveIos,
	en6WaveAndroidHk,	// 6waveandriod 港澳台
	en6WaveIosHk,		// 6waveios 港澳台
	enNHNAndroid,
	enNHNIOS,
	enBradeniaAndroid,
    enBradeniaIOS,
    enPRIVILIXAndroid,
    enFuncent,
};

public enum ELanguage
{
    /// <summary>
    /// enNone is -1 so that enZh_cn stays 0, which makes enZh_TW 1, enEn 2 and enJa_JP 3.
    /// </summary>
    enNone = -1,
    enZh_cn = 0,
    enZh_TW,
    enEn,
    enJa_JP,
};


/// <summary>
/// Values are implicit, from enFull = 0 to enNotYet = 5. Reordering members changes their numbers.
/// </summary>
public enum EServerState
{
    enFull,//已满
    enCrowded,//拥挤
    enNew,//新服
    enSmooth,//流畅
    enMaintenance,//维护
    enNotYet,//未到开放时间
};

public enum ConnectState
{
    None = 0,
    ServerStop = 1,
    BlackAccount = 2,
    OtherDeviceLogin = 3,
}
public delegate void CreateResCallback(string path,GameObject resObj,object param);
public delegate void CutSceneEnd();
public delegate void CloseCallback();
public delegate void ClosePopCallBack();// 弹出框关闭的回调 
/// <summary>
/// Layers are ordered by declaration, so a screen declared later gets a larger value than one
/// declared earlier. Inserting a member renumbers every member after it, and Max stays one past the
/// last real layer.
/// </summary>
public enum EDepthLayer
{
	Min,

	GlobalWarCell,
	GlobalWarCell2,
	GlobalWarCell3,
	GlobalWarCell4,
	GlobalWarCell5,
	GlobalWarCell6,
	GlobalWarCell7,
	GlobalWarUI,

	BuildTitle,
	MainUIInfo,
	TopTips,
	League,
    Chat,
    // 此界面需要比聊天和聊天菜单显示更低
    ChangePlayerNameUI,
    MsgUI,
	MainBackgroundUI,
	BuildInfo,
	BuildLevelUp,
	AreaMapLeftInfoPanel,
	EquipUI,
	LeaderList,
	LeaderInfo,
	RaidDungeons,
	Reward,
	ParadeGround,
	ShopUI,
	MailUI,
	Activity,
	VIP,
	Arena,
	OpenComic,
    Retinue,
    AuxiliaryBuild,
    FamilyWar,
    RankingList,
    Friends,
    Christmas,
    ChineseNewYear,
    LeagueAdd,
	emBattle,

	Annouce,

	PopAccess, //游戏入口弹出框
    PopOpenBox, // 打开宝箱获取奖励的弹出框
    PopPrompt,
	PopTips,
	LVUp,
    NewMemberGuide,//新手引导弹出界面
    Notice,

    InfiniteCitySaoDang,//无限城试炼界面中的扫荡
    GlobalWar,

    AreaMapUITitle,
    AreaMapInfo,

    Battle,
    //战斗UI
    BattleRadar,
    BattleSkill,
    BattlePause,
    BattleResult,
    BattleDialog,
    Debug,

    Max,
}

public enum EBottomType
{
    EChuYun,//储运
    EWuJu,//五具
    EJiuJing,//究境
    EJiChuan,//祭川
    EAshi,//阿史
};

public enum EAwardType
{
    ERank,
    EFinish,
    ELeague,
}

/// <summary>
/// Ids fall into three bands: 1 to 10, 10000 to 10004, and 900001 to 900002. New ids should avoid
/// the values already taken.
/// </summary>
public enum EActivityType
{
    enNone = 0,
    enTieXueCheLunWar = 1,
    enBaiHuaFangYuWar = 2,
    enQiangBingJYWar = 3,
    enQiBingJYWar = 4,
    enGongBingJYWar = 5,
    enYinYangJYWar = 6,
    enHuoQiangJYWar = 7,
    enLianYou = 8,
    enJiJuXie = 9,
    enZhiZhu = 10,
    enYingRenZhiLuan = 10000,//英雄之战才是真正的开始
    enChuanZhongDaoHeZhan = 10001,//船众盗河战
    enTongXiaJianHeZhan = 10002,//桐下间合战
    enChristmasAcitivity = 10003,//圣诞活动
    enZhenTianWan = 10004, //真田弯活动

    enWanShengJie = 900001,// 万圣节
    enTowerDefense = 900002, //塔防游戏

}

public enum ERankingListTab
{
	enLeague,//联盟
	enPlayer,//个人
	enLeagueGlobalWar,//全球战联盟
	enMeritorious,//功勋
	enAreaCN,//大陆
	enAreaTW,//台湾
	enAreaHK,//香港
	enAreaMO,//澳门
	enAreaJP,//日本
}

/// <summary>
/// The zero value is EReceived, so an unset field of this type reads as already received.
/// </summary>
public enum ERewardState
{
    EReceived = 0,//已领取
    ENotGet = 1,//没有领取
    ECanGet = 2,//可领取
}

public enum EParadeType
{
    enAttribute = 0,
    enSkill = 1,
    enTalent = 2,
};

/// <summary>
/// The zero value is enDoing, so an unset field of this type reads as in progress.
/// </summary>
public enum ETaskType
{
    enDoing = 0,//进行中
    enDone = 1,//已完成
    enGotReward = 2,//已领取奖励
}

public enum EChatType
{
    enWorld,
    enPlayer,
    enLeague,
    enArea,
}

/// <summary>
/// Values are implicit, starting with None = 0, so inserting a reason shifts all later values.
/// </summary>
public enum EHpChangeReason 
{
    None,
	//公共普通攻击
    CommonAtk,
	//主动技能攻击
    SpellAtk,
	//主动技能治疗
    SpellCure,
	//复活
    Resurrect,
	//站着回复
    IdleRecovery,
	//初始化加血
    InitAddHp,
	//召唤兽死亡
    SummonDie,
	//通过蛰伏的方式减血
    TrancationHp,
	//吸血
    Vampire,
	//变身后回血
    Henshin,
	//加护盾
    ShieldAdd,
	//当前血量的X%伤害
    PassiveAtk,
	//用于清算的量
    Reset,
	//无限城中受到的伤害
    InfiniteCity,
	//变身需要的伤害
    ChangeMesh,
	//用于调试脚本的伤害
    Debug,
    //花钱复活
    ResurrectCoin,
    //可复活时，主将被治疗
    CureCanResurrect,
    //玩家掉线回复血量
    OutLine,
}

/// <summary>
/// These are explicit attribute ids with gaps, such as 205, 206 and 210 to 254, so a value cannot
/// be derived from a member's position.
/// </summary>
public enum EAttribute
{
    enHp = 200,
    enAttack = 201,
    enDefence = 202,
    enTacticsAtk = 203,
    enTacticsDef = 204,
    enMiss = 207,
    enCrit = 208,
    enRecoveryHp = 209,
	enHit = 255, //命中
	enCritDamage = 256, //暴击伤害
    enTacticsCrit = 288,
    enTacticsResistance = 289,
    enTacticsPenetration = 290,
    enForce = 291,
    enPloy = 292,
    enGuide = 293,
};
public enum ENUM_EQUIP_Quality_Type
{
    None = 0,
    EGreen = 1,
    EBlue = 2,
    EPurple = 3,
}

public enum CommandType
{
    None,
    MoveCommand,
    AtkCommand,
    SkillCommand,
}

public enum EGuide
{
    //新手引导
    EDialogue_1 = 1,//对话0
    EPve = 2,//切换到PVE界面
    EPveChapter = 3,//点击第一章节
    EPveChapterLevel = 4,//进入第1关
    EFight = 5,//点击开始战斗
    ECloseLVUpPanel = 6,//关闭升级界面
    ECloseLVUpNewFunction = 7,//关闭升级界面开启的功能界面
    EClosePveChapterLevelPanel_1 = 8,//关闭第1章节第1关的战前准备界面
    EReturnBuildMain = 9,//退回到建筑界面

    EDialogue_2 = 10,//对话1
    EClickLeader = 11,//进武将主界面
    ESelectLeader = 12,//选中赵云
    ELeaderLVUpTab = 13,//点击武将升级
    EComfirmLVUp = 14,//升级赵云
    EEquipmentTab = 15,//查看装备
    EDressEquipment = 16,//一键穿好装备
    ESelectEquipment = 17,//点击护心镜
    ECloseLeaderInfo = 18,//关闭武将详细信息
    ECloseLeader = 19,//关闭武将界面

    EDialogue_3 = 20,//对话2
    EPve_1 = 21,//切换到PVE界面
    EPveChapter_1 = 22,//点击第一章节
    EPveChapterLevel_1 = 23,//进入第1关
    EFight_1 = 24,//点击开始战斗
    ECloseLVUpPanel_1 = 25,//关闭升级界面
    ECloseLVUpNewFunction_1 = 26,//关闭升级界面开启的功能界面
    EClosePveChapterLevelPanel_2 = 27,//关闭第1章节第2关的战前准备界面
    EReturnBuildMain_1 = 28,//退回到建筑界面

    EDialogue_4 = 29,//对话3
    EShop = 30,//点击商城
    ESupplication = 31,//点击抽将
    EBigSupplication = 32,//点击好先生抽奖
    EShowLeaderNext = 33,//点击连续招募
    ECloseSupplicationPanel = 34,//点击关闭好先生界面
    EReturnBuildMain_2 = 35,//退回至建筑界面

    EDialogue_5 = 36,//对话4
    EPve_2 = 37,//切换到PVE界面
    EPveChapter_2 = 38,//点击第一章节
    EPveChapterLevel_2 = 39,//进入第3关
    EPveEmbattle = 40,//开始编队
    EPveEmbattleAddNewLeader = 41,//替换掉赵云
    EFight_2 = 42,//点击开始战斗
    EClosePveChapterLevelPanel_3 = 43,//关闭第1章节第3关的战前准备界面
    EReturnBuildMain_4 = 44,//退回到建筑界面

    EDialogue_6 = 45,//对话5
    EReward = 46,//切换到奖励界面
    EGetReward = 47,//领取在线奖励18分钟
    EConfirmGetReward = 48,//领取18分钟奖励
    EDailyReward = 49,//切换到月卡标签
    EGetDailyReward = 50,//领取最新日领取的月卡奖励
    ECloseLVUpPanel_2 = 51,//关闭升级界面
    ECloseLVUpNewFunction_2 = 52,//关闭升级界面开启的功能界面

    /// <summary>
    /// EGuideMax is 53, one past the last step (52). Steps start at 1, so no step uses 0.
    /// </summary>
    EGuideMax = 53,//最大新手引导节点

    /// <summary>
    /// The leader list's fragment tab, a weak-guide step.
    /// </summary>
    ELeaderListDebrisList = (int)EWeakBootStep.enLeaderDebrisTab,
}

public enum EEditBoxType
{
    enNone = 0,
    enChangeNotice = 1,//更改联盟公告
    enChangeLeagueName = 2,//更改联盟名称
    enSendLeagueMessage = 3,//发送联盟消息
    /// <summary>
    /// enChangeManifesto takes the implicit value 4.
    /// </summary>
    enChangeManifesto,//宣言
}

/// <summary>
/// Steps run from 1 to 36, so no step uses 0.
/// </summary>
public enum ETriggerGuide
{
	EDialogue_1 = 1,
	ECreateTrainingGrounds = 2,
	EConfirmCreateTrainingGrounds = 3,
	EClickTrainingGrounds = 4,
	EEnterTrainingGrounds = 5,
	EClickTrainingBtn = 6,//点击培养标签
	EClickSkillTab = 7,//点击培养技能面板
	EClickSkillTraining = 8,//点击培养
	EDialogue_2 = 9,
	ELeaderAdvanced = 10,//点击播报
	EChooseLeader = 11,//选择赵云
	EClickLeaderAdvancedTab = 12,
	EClickAdvanced = 13,//点击进阶
	EClickDialog_1 = 14,

	EDialogue_3 = 15,
	ECreateSmithy = 16,
	EConfirmCreateSmithy = 17,
	EClickSmithy = 18,
	EEnterSmithy = 19,
	EClickDialog_2 = 20,
	EDialogue_5 = 21,
	EArena = 22,
	EClickDialog_4 = 23,

	ERanking = 24,
	EClickDialog_5 = 25,
	EExchange = 26,
	EClickDialog_6 = 27,
	EClickBattle  = 28, //点击我要变身
	EClickFormation = 29,//点击出战配置
	EClickAddFirstLeader = 30, //添加主将
	EClickFirstLeader = 31, //选择主将
	EClickSecLeader = 32, //选择副将1
	EClickThirLeader = 33, //选择副将2
	EClickSaveFormation = 34,//保存布阵
	EReturnArena = 35, //返回
	EClickDialog_7 = 36, //点击对话框7
}

public enum EArenaGoodType
{
    enArenaStone = 1,//竞技石
    enArenaSoul = 2,//竞技之魂
}

public enum EHuanWuShopType
{
    ELeader = 101,//武将
    Equip = 102,//装备
    Emeatial = 103,//军符
}

public enum EInfiniteRankType
{
    enTodayRank = 0,//今日排行
    enYesterdayRank = 1,//昨日排行
}

/// <summary>
/// There is no member with value 0, so default(EInfiniteCityType) is not a named member.
/// </summary>
public enum EInfiniteCityType
{
    enBattleLevel = 1,
    enBattleExLevel = 2,
    enChestLevel = 3,
    enBuffLevel = 4,
}

public enum EItemType
{
    enNone = 0,
    enEquip = 1, //装备
    enCard = 2, //卡片
    enDebris = 3, //碎片
    enMaterial = 4, //材料
    enResource = 5, //资源
	enRankPoint = 6, //军令
    enMonthCard = 7, //月卡
    enGiftBag = 8, //礼包
    enKey = 9,//钥匙
    enBuild = 10,//建筑
    enPrecious = 11, //珍兽
    enPreciousDebris = 12, //珍兽碎片
    enGlobalWarResource = 13,//全球战资源
    enSpecialRecharge = 14,//特惠充值
    enGemStone = 15,//宝石
    enSpiritAnimal = 16,//灵兽
    enGodSoul = 17,//神魂
}

public enum EItemSecondType
{
    enNone = 0,
    enSpiritAnimalDebris = 302,//灵兽碎片
}

/// <summary>
/// There is no member with value 0, so default(EResouseType) is not a named member.
/// </summary>
public enum EResouseType
{
    Coin = 50001,//铜钱
    Food = 50002,//军粮
    Hammer = 50003,//居民数量
    Money = 50010,//元宝

    Reserves=130001,//战备
    Wood=130002,//木材
    Ore=130003,//军矿
}

/// <summary>
/// 资源对应的顺序
/// </summary>
public enum EResrouceIcon
{
    enGold = 3,
    enHammer = 4,
    enCoin = 1,
    enFood = 2,
    /// <summary>
    /// enPoint takes 6 because it follows enHeath = 5, and the implicit values run on to enVipExp =
    /// 16. The order of the explicitly numbered members above does not change their values.
    /// </summary>
    enHeath = 5,
	enPoint,
    enBoxKey,
    enRankStone,
    enRankSoul,
    enPtsp,
    enFriendPoint,
    enContribution,
	enWood,
	wnIron,
	wnReservesNum,
    enVipExp,
}

public enum ELeagueModule
{
    enShop = 0,//商铺界面
    enDonate = 1,//捐献界面
    enFlag = 2,//旗帜界面
    enMain = 3,//联盟主界面
    enPVE = 4,//推关活动界面
	enTechnology = 5,//科技
}

public enum ELeaguePVEActivityState
{
    enNotInTime,//不在活动时间段
    enNotOpen,//未开启
    enIsDone,//已结束
    enOpening,//开启中
}

/// <summary>
/// enRank is 2 and enGlobalArena is set to 5, which leaves 3 and 4 unused.
/// </summary>
public enum EFormationType
{
    enAttack,//进攻阵型
    enDefence,//防御阵型
    enRank,//World Rank
	enGlobalArena = 5,//GlobalArena
}

public enum EFromType
{
    enPve = 0,
    enMain = 1,
    enAreaMap = 2,
    enActivity = 3,
    enRank = 4,
    enRank1 = 5,//世界排行
    enFamilyWar = 6,
    enFamilyWar2 = 7,
    enLeaguePve = 8,
    enGlobalArena = 9,
}

public enum EAccessWay
{
    enNone,
    enPve,
    enNormal,
}

/// <summary>
/// The zero value is enGot, so an unset field of this type reads as already signed in.
/// </summary>
public enum ESignInState
{
	enGot = 0,//已签到
	enCanGet = 1,//可以签到
	enCannotGet = 2,//不能签到
}

public enum EAiStrategy 
{
    enNone = 0,
    enDefence = 101,
    enAttack = 102,
    enRaid = 103,
    enSneak = 104,
}

/// <summary>
/// Member names spell the translation service's language codes, so renaming one changes what
/// Enum.ToString returns for it. Values are implicit, starting with auto = 0.
/// </summary>
public enum EBaiDuTranslateLanguage
{
	auto,	//自动检测
	zh,		//中文
	en,		//英语
	yue,	//粤语
	wyw,	//文言文
	jp,		//日语
	kor,	//韩语
	fra,	//法语
	spa,	//西班牙语
	th,		//泰语
	ara,	//阿拉伯语
	ru,		//俄语
	pt,		//葡萄牙语
	de,		//德语
	it,		//意大利语
	el,		//希腊语
	nl,		//荷兰语
	pl,		//波兰语
	bul,	//保加利亚语
	est,	//爱沙尼亚语
	dan,	//丹麦语
	fin,	//芬兰语
	cs,		//捷克语
	rom,	//罗马尼亚语
	slo,	//斯洛文尼亚语
	swe,	//瑞典语
	hu,		//匈牙利语
	cht,	//繁体中文
	vie,	//越南语
};

/// <summary>
/// Values are the translation service's numeric result codes, and only 52000 means success.
/// </summary>
public enum EBaiDuTranslateErroeCode
{
	Success = 52000, //fiSuccess
	TimeOut = 52001,	//fiTimeOut
	SystemErroe = 52002,	//fiError
	Unauthorized = 52003,	//fiUnauthorized
	ParmError = 54000,	//fiNull
	SignError = 54001,	//fiSignError
	FrequencyTooFast = 54003,	//fiToolFast
	MoneyInsufficient = 54004,	//fiMoneyInsufficient
	QueryTooFast = 54005,	//fiQuickQuery
	IPError = 58000,	//fiIPError
	LanguageError = 58001,	//fiLanguageError
};

public enum CountryWarObjType
{
    none,
    tile,
    playerCity,
    worldCity,
    res,
    playerCityWall,
    worldCityWall,
    tree,
}
