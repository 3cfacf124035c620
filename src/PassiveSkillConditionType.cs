//条件类型
public enum PassiveSkillConditionType
{
    /// <summary>
    /// Every value is explicit and they are not in numeric order (72, 71, 91, 92, 69 and 70 come
    /// late). When adding one, check the whole list for duplicates.
    /// </summary>
    None = 0,
    /// <summary>
    /// 1 and 2 are reserved and must not be used.
    /// </summary>
    OutBattle = 1, //保留值，请勿使用
    AllBattleDuring = 2, //保留值，请勿使用
    AllAtk = 3, //攻击全部情况
    CommonAtk = 4, //普通攻击情况
    SkillAtk = 5, //技能攻击情况
    BeAllAttack = 6, //被全部攻击
    BeCommonAtk = 7, //被普通攻击
    BeSkillAtk = 8, //被技能攻击
    BloodBlow = 9, //血量减少
    KillTarget = 10, //杀死对方
    QiangbingFeature = 11, //触发枪兵特性
    QibingFeature = 12, //触发骑兵特性
    CommonAtkForceGreater = 13, //普通攻击时临时战力大于
    SkillAtkPolyGreater = 14, //进行技能攻击时临时谋略大于
    AllAtkGuideGreater = 15, //攻击时临时引导大于
    BackAttack = 16, //背击状态
    /// <summary>
    /// 19 is unused.
    /// </summary>
    DuringAtk = 17, //在攻击状态
    DeathToOurSide = 18, //保留
    BeBackAtk = 20, //受到的攻击是背击伤害时
    AtkLvGreater = 21, //保留
    NotInAtkState = 22, //不在攻击状态时
    BloodOverPercent = 23, //血量大于某值时
    NearestEnemyTarget = 24, //选择行军格最小的敌方
    EveryOurSideTeam = 25, //我方集体大招
    EnterAtkXSecond = 26, //进入战斗x秒后
    SameSideMakeSkillHurt = 30, // 技能伤害
    BigHomeSameSide = 32, // 基地同一方
    HaveThreeLeaf = 35, // 拥有3片叶子
    BeAllAtkMulti = 41, // 受到攻击时
    BeCommonAtkMulti = 42, // 受到普通攻击时
    BeSkillAtkMulti = 43, // 受到技能攻击时
    BeAllHurt = 57, // 受到伤害时
    BeCommonHurt = 58, // 受到普攻伤害时
    BeSkillHurt = 59, // 受到技能伤害时
    BeforeCastSpell = 60, // 释放技能前
    BeCommonAtkState = 62, // 普攻状态
    BackAtkState = 63, // 背击状态
    XSecondSelf = 65, // X秒后自身
    WhenCriticalHurt = 66, // 当暴击时
    DuringMemberActionAndCalculateAtk = 67, // 兵种动作中，计算伤害之前
    EveryHaveOneSun = 73, // 拥有几个太阳
    InConstruction = 75, // 建造状态
    InConstructionAndHpBlow = 76, // 建造状态时掉血时
    InConstructionAndAttact = 77, // 建造状态时攻击成功时
    InConstructionAndBeAttacted = 78, // 建造状态攻击到时
    /// <summary>
    /// These earlier numbers are declared here, after 78.
    /// </summary>
    HaveOneLeaderGoDie = 72, // 当拥有1个族长血量小于30%时
    TargerHpLessThanAValue = 71, // 目标血量小于某值时
    SelfHaveShield = 81, // 自己有护盾的情况下
    OtherSideCast = 82, // 敌方释放技能时
    WhenOtherSideGoDieForZhiTian = 83, // 自己存活状态下对方有族长死亡的情况下
    SummonMonsterStrengthen = 84, // 自己召唤怨灵时
    EveryHaveOneSkullHead = 85, // 每拥有1个死骷髅头
    BigHomeSameSideAtk = 86, // 同边的建筑物受到攻击
    AfterThreeSecondsWhenAtk = 87, // 开始攻击并过了3秒后
    SkillAtkTarget = 88, // 只能通过主动技能攻击到时
    BeforeCastSpellHaveSun = 89, // 释放技能前拥有太阳的时候
    InBattleHaveEveryLeader = 90, //备用
    AfterCastSpell = 93, // 释放技能后
    HaveALLTeamCount = 94, // 全队族长个数
    AfterOnceTimeWithSelf = 95, // X秒后第一次生效（仅限于自己触发的）（倒置指的是X秒前）
    CangMoreThanRedEnergy = 96, // 战气大于血气时
    RedMoreThanCangEnergy = 97, // 血气大于战气时
    WhenSelfSelfLightningState = 91, // 当自身处于霹雳状态时
    WhenSelfSelfLightningStateATK = 92, // 当自身处于霹雳状态且有攻击时
    /// <summary>
    /// 69 and 70 are declared after 92.
    /// </summary>
    AfterCommonATK = 69, // 普通一段伤害计算后   
    AfterAllAtk = 70, // 一次攻击完成后
    BeforCalcSpellHaveSun = 98, // 技能一段伤害计算前拥有太阳时
    TeamMoveWhen = 100, // 军团X移动时
    TeamIdleOrAtkWhen = 101, // 军团X在原地待机或者攻击时
    AfterTeamMove = 102, // 军团X移动起步后
    AfterTeamAtk = 103, // 军团X攻击行为后  
    HpPercentageThanMineAtkMine = 104, // 攻击对方的血量百分比比自己多时
    AfterCastSkillWithAtk = 105, //使用普通技能且有普攻
    SkillDamageTargetWithRedPigment = 106, //用技能攻击携带红色颜料的单位
    SkillDamageTargetWithBluePigment = 107, //用技能攻击携带蓝色颜料的单位
    SkillDamageTargetWithYellowPigment = 108, //用技能攻击携带黄色颜料的单位
    OnBattleEveryQiBingAddMine = 109,
    WhenMineWillDie = 110, //自身即、将死亡
    CommonAtkWhenTargerHp = 111, //当使用普通攻击且目标血量大于%时
    AfterOtherSideCastSkill = 112, //敌方使用技能后
    EachFlame = 113, //满足一定条件后每火焰减少一定REBORN时间
    FlameAtk = 114, //每个火焰点攻击时
    BattleStart = 115, //战场开始
    SameSideSunReduce = 116, //命中友方后减少一个太阳
    SunChange = 118, //太阳变化
    AfterSameSideCastSkill = 119, //同边释放技能后
    InAtkStateEveryXSecond = 120, //进入战斗状态后不长于X秒概率（Conditionvalue  2）每X秒触发（不重置)
    SelfHurtHpPercent = 121, //每自己减少生命上限百分比时
    HitDebuffUnit = 122, //攻击目标X
    TotalHurtPercent = 123, //受到伤害占总百分比生命
    AfterOtherGhostMonsterCastSkill = 124,
    AfterSelfGhostMonsterCastSkill = 125,
    MouShen_Sky = 126, //天之谋神
    MouShen_Earth = 127, //地之谋神
    MouShen_Human = 128, //人之谋神
    MouShen_All = 129, //天地人之谋神
    SameSideConstruct = 130, //自己边有几个建筑
    FamilyCount = 131, //家族职业数量
    GaoSiNiaoDeAiMing = 132, //见鸟之哀鸣
    SameSideTeamDie = 133, //当己方有族长死亡
    AtkNum = 134, //攻击次数
    HurtNum = 135, //受伤伤害次数
    AddAngry = 136, //增加怒气
    AddCangEnergy = 137, //增加战气
    AddRedEnergy = 138, //增加血气
    ThangLong = 139, //  腾龙
    AddEnergy = 140, //真武皇朝的能量
    BeSkillAtkByEnemy = 141, //受到技能攻击后
    AfterCastSkillCostAngryByEnemy = 142, //敌方消耗怒气释放技能后
    OnImprision = 143, //目标处于封技状态时
    OnMoveSpeedDown = 144, //目标处于减速状态
    OnAtkSpeedDown = 145, //目标处于减攻击速度状态
    AfterTime = 146, //每隔多少秒发动一次效果
    SpellCommonAtk = 147, //使用法术攻击
    Immediately = 148, //立即判断
    BufferOrPassiveHave = 149, //目标拥有buff或者被动
    EnemyALiveTeamNum = 150, //场上存活敌方阵亡的数量
    RealTargetDeath = 151, //真实死亡
    FamilyTeamAdd = 152, //队伍中武天家族比年兔家族多
}
