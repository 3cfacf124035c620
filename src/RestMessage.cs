/// <summary>
/// Values are explicit and spaced by ten, so a new step can go into a gap without renumbering. A
/// renumbered member no longer matches any number stored or compared under its old value.
/// </summary>
public enum RestStep
{
    /// <summary>
    /// Zero is also what default(RestStep) yields, so an unset field reads as this member.
    /// </summary>
    defult = 0, //默认值

    Into_FirstAction = 1010,//进入第一个Action，第一个Action是自由活动动画
    Finish_FirstAction = 1020,

    CreateRole = 1030,
    IntoMainCity= 1040,

    //第一章
    Into_FirstChapter_FirstAction = 1050, //进入第一章关卡
    Finish_FirstChapter_FirstAction = 1060,

    //红点引导
    ClickLeader = 1070,
    LeaderWearEquip = 1080,

    Into_FirstChapter_SecondAction = 1090,
    Finish_FirstChapter_SecondAction = 1100,

    ClickShop = 1110,
    ClickSupplication = 1120,

    Into_FirstChapter_ThirdAction = 1130,
    Finish_FirstChapter_ThirdAction = 1140,

    ClickReward = 1150,
    ClickGetReward = 1160,
    ClickGetDaily = 1170,

    BackMainCityClickLeader = 1180,


    //困难模式
    ClickHardModel = 2010, 
    Into_FirstHardChapter_FirstAction = 2020, //进入困难第一章关卡
    Finish_FirstHardChapter_FirstAction = 2030,

    //第二章
    Into_SecondChapter_FirstAction = 2040, //进入第二章关卡
    Finish_SecondChapter_FirstAction = 2050,

    //第二章第二关
    Into_SecondChapter_SecondAction = 2060, //进入第二章关卡
    Finish_SecondChapter_SecondAction = 2070,

    //第二章第三关
    Into_SecondChapter_ThirdAction = 2080, //进入第二章关卡
    Finish_SecondChapter_ThirdAction = 2090,

    //第二章第四关
    Into_SecondChapter_FourthAction = 2100, //进入第二章关卡
    Finish_SecondChapter_FourthAction = 2110,

    //第二章第五关
    Into_SecondChapter_FiftyAction = 2120, //进入第二章关卡
    Finish_SecondChapter_FiftyAction = 2130,

    //创建训练建筑
    CreateTrainingGroundBuild = 2140,

    //进入训练
    IntoTrainingGround = 2150,

    //新功能预告
    CatchLevel6 = 2160,
    CatchLevel9 = 2170,
    CatchLevel12 = 2180,
    CatchLevel15 = 2190,

    ClickArena = 2200,
    ClickActivity = 2210,
    ClickRank = 2220,
    ClickWorldWar = 2230,
    ClickFamilyWar = 2240,

}

//领取状态
public enum RewardState
{
    /// <summary>
    /// Members take implicit values 0 to 3, which is what the "1" and "3" notes below rely on.
    /// Inserting a member shifts those numbers.
    /// </summary>
    Nono,
    GetReward, // 1 可以领取
    BingDing, // 极弱引导需要
    HasGetReward// 3 已经领取
}






/// <summary>
/// None is 0, so an unset field means no sex was chosen.
/// </summary>
public enum SexEnum
{
    None,
    Male,
    Female,
}


public enum ServerActivityIDEnum
{
    /// <summary>
    /// Only 12, 13 and 14 are named. Any other non-zero id cast to this type has no named member.
    /// </summary>
    None = 0,
    FourSacrifices = 12,
    AnniversarySacrifices = 13,
    HeroSacrifices = 14,
}


public enum SideIdType
{
    None,
    Side1,
    Side2,
    Side3,
    Side4,
    Side5,
}




/// <summary>
/// 技能目标类型
/// </summary>
public enum SkillTarget
{
    /// <summary>
    /// None is declared last, so it is not the default. An unset field reads as SameSideInArea, not
    /// None.
    /// </summary>
    SameSideInArea, //作用于同一阵营，不能存活时选取目标
    OtherSideInArea,//作用于敌对阵营，不能存活时选取目标
    AllSideInArea,//作用于所有阵营，不能存活时选取目标
    SameSideDeath,//作用于同一阵营，死后才能选取
    SameSideHome,//作用于家的宠物  不用了
    SelfForAi,//用于Ai计算，技能作用于间接目标时 用途：如苏我入鹿作用于天顶
    SelfForConfig,//在苏我入鹿作用于天顶时的策划配置的目标(天顶武将对象)
	OtherGhostMonster, // 作用于非自己阵营的宝宝
	SelfSide, // 作用自己阵营
    EnemyInRange, // 作用于范围内的敌人
    FriendlyInRange, // 作用于范围内的友军
    None

}


/// <summary>
/// 作用与阵营 单位队伍
/// </summary>
public enum SkillToAreaOrTeam
{
    None,
    Team,
    Area
}



/// <summary>
/// 技能类型说明
/// </summary>
enum SkillWordType
{
    None,
    Buff,
    Debuff
}


/// <summary>
/// 技能作用区域类型
/// </summary>
enum SkillAreaType
{
    None,
    //圆形
    Circle,
    //直线
    Rectangle,
    //扇形
    Sector,
    //指定目标
    AppointTarger

}


/// <summary>
/// 技能持续效果类型
/// </summary>
public enum SkillContinuedEffectType
{
    /// <summary>
    /// This enum has no None member, so an unset field reads as Self.
    /// </summary>
    Self,
    Target,
    SelfAndTarget

}


/// <summary>
/// 技能效果表现类型
/// </summary>
public enum SkillEffectShowType
{
    None,
    //单个团队
    SingleTeam,
    //多个团队
    Area,
    //直线
    Line,
    //抛物线
    ParaCurve,
}

/// <summary>
/// 技能AI排序
/// </summary>
public enum SkillAISortType
{
    None,
    //有初始化分数的优先队列
    InitScorePriorityQueue,
    //没有初始化分数的优先队列
    NoInitScorePriorityQueue,
    //强制队列 按死亡时间排序
    ForceQueue
}
public interface ScaleAnimationInterface
{
    void ShowAnimationEndCallback();

    void CloseAnimationEndCallback();
}



public enum SortBtn
{
    FightSort,			// 按战斗力数值进行排序
    QualitySort,			// 按战斗力对应的品质进行排序
};

/// <summary>
/// 战场人物排序类型
/// </summary>
public enum SortLeaderType
{
    ForceValue,//战力排序
    Quality,//品质排序
    Advanced,//进阶排序
    Member,//图鉴排序
    Family,//世家排序
}



/// <summary>
/// 特别活动ID，结构SpecialActivityTableVo与此表关联
/// </summary>
public enum SpecialActivityEnum
{
    None,

    /// <summary>
    /// 万圣节
    /// </summary>
    Halloween,

    /// <summary>
    /// 圣诞节
    /// </summary>
    Christmas,

    /// <summary>
    /// 元旦
    /// </summary>
    NewYearDay,
}



/// <summary>
/// 遁地怪vo 再根据ID找下怪物表
/// </summary>
[System.Serializable]
public struct SlientTraceData
{
    /// <summary>
    /// As a struct, this is copied on assignment. A default instance has m_src equal to
    /// TraceSrc.None and m_skillName set to null.
    /// </summary>
    public int m_id;
    public int m_srcUnit;
    public TraceSrc m_src;
    public string m_skillName;
}



/// <summary>
/// 特殊攻击表现类型
/// </summary>
public enum SpecialAtkShow
{
    None,
    //火箭
    FireArrow,
    //扇贝
    MagicBall,

}




public delegate void SelectCityCallback(long cityId);



/// <summary>
/// 攻城战武将技能
/// </summary>
public delegate void SelectFormationCallback2(Msg.CountryWarFormation formationMsg, int posIndex,
    GlobalWarAttackFormationLeader formationLeader);




/// <summary>
/// Y宝石选择回调
/// </summary>
public delegate void StoneClickCallback(int id, bool isselected);

/// <summary>
/// The numbers follow StoreKit's download state order, so integer codes convert directly. Keep the
/// values as they are.
/// </summary>
public enum StoreKitDownloadState
{
    Waiting = 0,
    Active = 1,
    Paused = 2,
    Finished = 3,
    Failed = 4,
    Cancelled = 5
}


/// <summary>
/// The numbers follow StoreKit's transaction state order, from Purchasing 0 to Deferred 4.
/// </summary>
public enum StoreKitTransactionState
{
    Purchasing = 0,
    Purchased = 1,
    Failed = 2,
    Restored = 3,
    Deferred = 4
}



/// <summary>
/// 召唤集合 蕾米莉亚 等
/// </summary>
public enum SummonType
{
    None,
    MonsterSummon, // 召唤怪物
	CloneSummon // 克隆召唤
}


/// <summary>
/// 扫荡远征级别
/// </summary>
public enum SweepFarWarLevelType
{
    None,
    //普通
    Normal,
    //宝箱
    Box,
    //BUFF
    Buff

}


/// <summary>
/// 合成状态，回字形，特效，回字形
/// </summary>
enum SynthesisState
{
    /// <summary>
    /// Des is 0, so it is the starting state of an unset field.
    /// </summary>
    Des,
    Effect,
    Result
}




public struct TDFunction
{

    public string FuncSprName;
    public string FuncName;
    public string FuncDes;

}





public delegate void TabItemClick(NewServerTabItem item);


/// <summary>
/// 天赋技能效果数值类型
/// </summary>
public enum TalentSkillEffectNumType
{
    None,
    //数值
    Num,

    //百分比数值
    Percent
}

/// <summary>
/// Values fall into bands: 1 to 5 pick that many random targets (RandomThree = 3 picks three), 11
/// to 14 rank by HP, and 21 to 25 filter by troop class. No members exist between the bands.
/// </summary>
public enum TargetFilterType
{
    //无
    None = 0,
    //随机1个目标
    RandomOne = 1,
    //随机2个目标
    RandomTwo = 2,
    //随机3个目标
    RandomThree = 3,
    //随机4个目标
    RandomFour = 4,
    //随机5个目标
    RandomFive = 5,
    //最低生命值百分比
    LowestHPPercent = 11,
    //最高生命值百分比
    HighestHPPercent = 12,
    //最低生命值
    LowestHP = 13,
    //最高生命值
    HighestHP = 14,
    //青兵类型
    QingBing = 21,
    //骑兵类型
    Cavalry = 22,
    //术师类型
    Onmyoji = 23,
    //鉄砲类型
    Musketeer = 24,
    //弓兵类型
    Archer = 25




}





/// <summary>
/// 直线类型
/// </summary>
public enum TeamLineType
{
	/// <summary>
	/// move is 0, so an unset field reads as move.
	/// </summary>
	move,attack
}






/// <summary>
/// 团队移动类型
/// </summary>
public enum TeamMoveType
{
    None,
    //移动到指定点
    ToPoint,
    //去打团队
    ToEnemyTeam

}





/// <summary>
/// 技能触发 类型
/// </summary>
public enum TraceSrc
{
    None,
    Skill,//技能触发
    PassiveSkill,//被动技能触发
}






public enum UDPClientState
{
	None,
	SendConnecting,
	Connected,
	Closing,
	Closed,
}





public enum UnitStateType
{
    None,
    Move,
    Attack,
    Idle,
    Death,
    PushIdle,
    OnlyIdle,
    Stun,
    BeatBack,
    BlackHole,
    Disappear//技能让其消失
}




public enum UnitType
{
    None,
    Army,				// 护卫
	Building,			// 建筑
	GhostMonster		// 幽灵怪物
}





/// <summary>
/// vip花费提升类型
/// </summary>
public enum VipCostEnum
{
    /// <summary>
    /// Numbering starts at 1 and runs to enBuyRank = 5. That leaves default(VipCostEnum), which is
    /// 0, with no named member.
    /// </summary>
    enBuyStrenth = 1,
    enBuyHero,
    enBuyActivity,
    enBuyBattle,
    enBuyRank,
}




public enum WordLabelType
{
    none,
    shield,
    physic,
    magic
}




public enum WorldCityOwner
{
    None,
    EOwnerLeagueFriend,//玩家公会
    EEnEmyLeague,//敌对公会
    EAmityLeague,//友好公会

}




/// <summary>
/// None is 0, so a box with no type set is neither free nor paid.
/// </summary>
public enum openBoxType
{
    None = 0,
    ///免费开启
    Free = 1,
    ///付费开启
    Pay = 2
}


/// <summary>
/// enNone is 0 and is the state before any login path is chosen.
/// </summary>
public enum enLoginState
{
    enNone,
    enNoAccount,
    enTour,
    enPlayerQuickLogin,
    enPlayerLogin,
}
