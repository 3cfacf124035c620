public enum PassiveSkillEffectType
{
    /// <summary>
    /// Values are explicit and declared out of numeric order. Variants come from a base id: base
    /// times 10 plus 1 (ReduceToOtherAllHurt 2121 from 212) or base times 100 plus 1 (AddDefReplace
    /// 20201 from 202). Check for clashes before adding one.
    /// </summary>
    None = 0,

    //生效时执行一次
    AddHp = 200, //增加血量
    AddAtk = 201, //增加攻击
    AddDef = 202, //增加防御
    /// <summary>
    /// This is 202 times 100 plus 1, a variant of AddDef.
    /// </summary>
    AddDefReplace = 20201, //增加防御++
    AddSpell = 203, //增加谋略
    AddSpellDef = 204, //增加生命回复
    AddSpellDefReplace = 20401, //增加生命回复++
    AddAtkSpeed = 205, //增加攻击速度
    AddMoveSpeed = 206, //增加移动速度
    DodgeRateAdd = 207, //增加闪避率
    CriticalRateAdd = 208, //增加暴击
    RecoveryHpDuringNoInBattle = 209, //脱战回血
    RecoveryHpOnce = 210, //持续一定时间后回血
    RecoveryHpBySpell = 21001, // 根据攻击的战力回血
    AngryRecoverySpeedUp = 211, //回怒速度
    AddToOtherAllHurt = 212, //造成的所有伤害增加
    /// <summary>
    /// This is 212 times 10 plus 1, the reduce counterpart of AddToOtherAllHurt.
    /// </summary>
    ReduceToOtherAllHurt = 2121, //降低造成的所有伤害
    AddToOtherCommonHurt = 213, //造成的普通伤害增加
    AddToOtherSkillHurt = 214, //造成的战法伤害
    ReduceToSelfAllHurt = 215, //受到的伤害减低
    AddToOtherAllBeHurt = 21501, //受到的伤害数值增加
    ReduceToSelfCommonHurt = 216, //受到的物理伤害
    ReduceToSelfSkillHurt = 217, //受到的法术伤害
    BeCureAddPercent = 218, //受到治疗效果增加
    IgnoreMiss = 220, //无视闪避
    IgnoreDef = 221, //无视防御
    IngnoreSpellDef = 222, //无视魔防
    MakeCommonHurt = 223, //将法系技能伤害转物理伤害
    MakeCommonHurtWithBullet = 2231, //将法系技能伤害转物理伤害(加弹道)
    MakeSpellCommonHurt = 2232, //将普攻转法术伤害
    AddAtkDistance = 224, //增加攻击距离  //特效类型
    AddAtkDistanceNoIcon = 22401, //增加攻击距离没图标类型
    AtkUpOverlay = 225, //攻击叠加模式 //buff
    DefUpOverlay = 226, //防御叠加模式 //buff
    SpellUpOverlay = 227, //谋略叠加模式 //buff
    SpellDefUpOverlay = 228, //魔防叠加模式 //buff
    AtkSpeedUpOverlay = 229, //攻击速度叠加模式 //buff
    MoveSpeedUpOverlay = 230, //速度叠加模式 //buff
    RecoveryAngryOnce = 231, //瞬间回怒
    ReduceTotalHpPercent = 232, //每秒降低血量
    /// <summary>
    /// 2320 and 2321 both derive from 232. The building variant ends in 0, not 1.
    /// </summary>
    ReduceTotalHpPercentBuilding = 2320, //每秒降低血量建筑敌方
    ReduceTotalHpPercent1 = 2321, //每秒降低血量建筑我方
    ReduceCurHpPercent = 233, //每秒降低血量（当前血量）
    ReflectionHurt = 234, //反射伤害
    ReflectSkillHurt = 2341, //反射技能伤害
    SkillDuringTimeAdd = 235,
    SkillCostDown = 236,
    SkillCostUp = 2361,
    ImmuneDebuff = 240, //免疫dubuff
    Stun = 241, //眩晕
    Slient = 242, //沉默
    Imprison = 243, //封技
    Shield = 244, //护盾
    BeatBack = 245, //上击
    RecoveryHpDuringAlways = 246, //回血（一个buff持续）
    ReduceHpDuringAlways = 247, //掉血（一个buff持续）
    MakeSpellHurt = 248, //将普攻伤害转法术伤害
    ChangeCommonAtkToSpellAtk = 249, //将普攻替换为法术
    MagicBall = 250, //元素球
    FireArrow = 251, //火箭
    SightTelescope = 252,
    SpellDefConvertDef = 253, //增加（魔防）
    DefConvertSpellDef = 254, //增加（防）
    HitRateUp = 255, //增加（命中)
    HitRateDown = 2551, //增加（命中)
    CriticalHitBaseUp = 256, //暴击基数
    CriticalHitBaseDown = 2561, //暴击基数
    ClearBuffAndHitHurt = 257, //造成伤害后驱散目标身上增益BUFF
    ClearBuff = 258, //清除身上debuff
    AddForceOutBattle = 291, // 增加战力(脱战)
    AddPolyOutBattle = 292, // 增加谋略(脱战)
    AddGuideOutBattle = 293, // 增加引导(脱战)
    Force2AtkOutBattle = 294, // 战力转攻击(脱战)
    Ploy2SpellOutBattle = 295, // 谋略转法术(脱战)
    SkillGuide2HpOutBattle = 296, // 引导转hp(脱战)
    AddForceByLevelOutBattle = 297, // 战力(脱战/按等级折算)
    AddPolyByLevelOutBattle = 298, // 增加谋略(脱战/按等级折算)
    AddGuideByLevelOutBattle = 299, // 引导战力(脱战/按等级折算)
    ReduceAtk = 301, //降低攻击
    ReduceDef = 302, //降低防御
    ReduceSpell = 303, //降低谋略
    ReduceSpellDef = 304, //降低魔防
    ReduceAtkSpeed = 305, //降低攻击速度
    /// <summary>
    /// This is 305 times 10 plus 1, immunity to ReduceAtkSpeed.
    /// </summary>
    ImmueReduceAtkSpeed = 3051, //免疫降低攻击速度（翻译防御降攻速debuff）
    ReduceAtkSpeedOvely = 30501, //降低攻速带叠加特效
    ReduceMoveSpeed = 306, //降低移动速度
    ImmueReduceMoveSpeed = 3061, //降低移动速度
    ReduceDodgeRate = 307, //降低闪避率
    ReduceCriticalRate = 308, //降低暴击率
    ReduceHpDuringNoInBattle = 309, //脱战不回血（持续效果）
    BeCureReducePercent = 318, //降低治疗效果(万分点)
    ImmueBeCureReducePercent = 3181, //免疫降低治疗效果(万分点)
    AtkDownOverlay = 325, //攻击降低叠加模式 //buff
    DefDownOverlay = 326, //防御降低叠加模式 //buff
    SpellDownOverlay = 327, //谋略降低叠加模式 //buff
    SpellDefDownOverlay = 328, //魔防降低叠加模式 //buff
    AtkSpeedDownOverlay = 329, //攻击速度降低叠加模式 //buff
    MoveSpeedDownOverlay = 330, //速度降低叠加模式 //buff

    //暂时内置
    Halo = 260, //光环
    Halo2 = 2601, //一次性光环
    PhysicShield = 261, //物理护盾
    MagicShield = 262, //法系护盾
    AreaEffect = 500, //地面汇聚光(特效也用这个ID触发)

    //家族战天赋
    AddSunlightNum = 266, //增加阳光数量
    FamilyAddMoveSpeed = 267, //德川家康加移动速度
    FamilyHitRateAdd = 268, //德川家康加命中
    FamilyAddCommonHurt = 269, //武天加输出
    FamilyAddALLDef = 270, //武天加所有防御
    FamilyAddAtkSpeed = 271, //武天加攻击速度
    FamilyCriticalRateAdd = 272, //武天加暴击
    FamilyAddAllHurt = 273, //东道伤害
    FamilyAddOneLeaf = 275, //东道加1个叶子
    FamilyALLAddSunlightNum = 276, //天赋奥义阳光修改
    BeHurtToHpGiveSelf = 280, //上杉嗜血
    FarAddSkillHurt = 281, //西道长矛
    NearAddCommonHurt = 282, //西道短矛

    GetOneSkullHead = 237, //死骷髅头

    StrengthenSummon = 283, //强化召唤天赋

    ChooseBigHomeMesh = 400, //替换基地模型
    EnterArmorState = 402, //进入铠甲状态
    TotalHpReduce = 331, //减血量+掉血
    VampireEffect = 284, //吸血鬼效果金色
    /// <summary>
    /// This effect uses 0 to mean grow and 1 to mean shrink.
    /// </summary>
    ToBigOrSmall = 285, //变大还是变小（0大，1变小）
    GetCangEnergy = 286, //得到战气
    GetRedEnergy = 287, //得到血气
    SelfLightningState = 403, //自身霹雳状态
    SpellCriticalRateAdd = 288, //法术暴击
    SpellCriticalRateDown =2881,
    SpellResistRateAdd = 289, //法术抵御
    SpellResistRateDown = 2891,
    SpellPenetrateRateAdd = 290, //法术穿透
    SpellPenetrateRateDown = 2901,
    PreventOtherComeBack =404,//减速状态下防止对方后退(白马小队李秋荣天赋)

    LayEggsMineHurt = 600, //释放一个 可以对目标造成伤害（类似英雄技能效果）
    LayEggsMineCure = 601, //释放一个 可以对目标友军治疗（类似英雄技能效果）
    SyncMaxHp = 602, //与我方血量上限最高年族长同步
    GetThornNailBlade = 603, //染生獲得釘刺
    AddArmorOneBuff = 604, //再銅甲情況下再獲得銅甲天賦觸發一个buff
    PigmentRed = 704,
    PigmentBlue = 705,
    PigmentYellow = 706,
    PigmentTuning = 707,
    WhenTargetHpLessKillTarget = 605, //当对方血的上限小于amount时，直接击杀目标
    HpMinWithOne = 606, //减血量+掉血(保留最低1)
    ChangeLeaderSKill = 607, //修改技能
    FireworkEffect = 708, //炸开放多个单位后飞回放烟花效果
    ClearSun = 801, //清空阳光
    SummonCloneWithDead = 802, //召唤克隆体（消耗当前死亡单位转生时间）
    SummonCloneWithArmy = 80201,
    ChangeTotalHpUp = 803,
    ChangeTotalHpDown = 8031,
    ClearDebuffAndCure = 804, //清除德巴芙 并且每清一个治疗目标固定值
    AddFlameNum = 805, //自荐获得火焰，Conditionvalue区分
    FlameCureLeader = 806, //自荐消耗火焰，治疗全场每个族长
    ResurrectZhiTian = 807, //治天复活
    CannotBeResurrect = 808, //不可复活
    /// <summary>
    /// Conditionvalue picks the element: 1 fire, 2 water, 3 wind.
    /// </summary>
    AddPassiveSkill = 809, //获得不同的属性天赋随机  武天(Conditionvalue: 1火2水 3风)
    ResurrectHp = 810, //复活成回复血量
    AreaTaunt = 811, // 范围嘲讽
    ImmueTaunt = 8111, // 免疫嘲讽
    SameSideCostSunOtherSideSkillHurt = 812, // 同一方消耗自己0.3太阳，敌方造成的法术伤害降低30%（毛利家康）
    AddCommonAtkAndSpellAtkBySun = 813, // 每消耗一个太阳给目标一定的普攻和法术（毛利家康）
    TriggerRiderRush = 814, // 触发骑兵冲撞后的效果（西道醑京）
    AddAndReduceSunByFengChenFamily = 815, // 对风臣家族的单位会掠取自身的太阳（上杉一线天）
    /// <summary>
    /// Immunities are the base effect times 10 plus 1: 241 becomes 2411.
    /// </summary>
    ImmueStun = 2411, // 免疫眩晕
    ImmueSlient = 2421, // 免疫沉默
    ImmueImprsion = 2431, // 免疫封技
    ReduceSkillCd =816, // 减少技能CD
    AddSkillCd = 8161, // 增加技能CD
    CloneTalentSkillToSameSide = 817, // 对同一方出击的单位赋予Value1的天赋
    RandomPassiveSkill = 818, // 随机，获得天赋
    ConvertHurtToCureToSameSide = 819, //伤害转化为治疗，仅针对于同一方（炫冰天赋）
    ReflectionCommonHurtNew = 820, // 反伤普攻伤害
    ReflectionSkillHurtNew = 821, // 反伤技能伤害
    AddGhostMonsterX = 822, // 给怨灵增加X军力
    ReduceGhostMonsterX =8221, // 给怨灵减少X军力
    AddGhostMonsterY = 823, // 给怨灵增加Y意志
    ReduceGhostMonsterY =8231, // 给怨灵减少Y意志
    AddGhostMonsterZ = 824, // 给怨灵增加Z引导
    ReduceGhostMonsterZ =8241, // 给怨灵减少Z引导
    AddGhostMonsterBaseAngry = 825, // 给怨灵增加固定X怒气
    ReduceBadBuffOrEffectDuringTimePercent = 826, // 敌方卡片产生的debuff状态与护盾效果所持续时间缩短X%
    CureWithDeathTeam = 827, // 治疗X队已经死亡的武将
    ChangeLeaderMesh = 828, // 修改族长模型
    ChangeBigHomeMesh =82801, // 修改基地模型
    ReduceBadBuffOrEffectCastProbability = 829, // 降低货施放坏buff或效果的概率
    ReduceRealDamagePercent = 830, //降低实际受到的伤害  
    AtkLauncher = 831,//攻击炮弹所以后会获得一个debuff死亡后批量治疗所有队友
    TowerDefenseDisppear = 832,//消失
    RandmonRealHurt = 833,//随机掉血
    ClearDebuff = 834,//驱散debuff
    Special_ShiJi_Death = 835,//尸姬死亡
    AddEn =836,//增加恩情值
    ClearBuffAddDamage = 837, //驱散buff后伤害增加xx% 白马小队蒂托
    TriggerSpearmanFeature = 838,  //触发枪兵特性
    HurtAndCure =839, //伤害 治疗差值转化为伤害 对方少于己方则转化为伤害 己方少于对方则转化为治疗
    AddHurtByDebuffCount = 840,//加伤 按照目标debuff数量
    HurtAndCureSelf = 841,//油之寿司
    LayEggsMineAddPassiveSkill = 842,//放卵小怪 给团队加天赋
    ReduceCurCD = 843,//减少当前技能的CD
    CopyLeaderSkill = 844,//复制技能
    JiuZhouFamilyDelaySummon = 845, // 九州小队召唤延时
    JiuZhouFamilyDelaySummonBuild =846, // 九州小队召唤延时
    JiuZhouFamilyDelayChangeBigHome = 847, // 九州小队基地变化延时
    ImprsionCanotClear = 848, // 封技无法驱散
    ConvertSideHurtToCureToSameSide =849, // 伤害转化为治疗时，转化给己方
    RecoveryAngryDuring = 850, // 怒气持续回复
    FurinkazanAdd = 851, //火之风林山
    ShareHurt = 852,
    TransferHurt = 853, // 将自己受到的伤害传递给obj的一个值
    TownSpirit = 854, // 小镇精灵
    HPAddBySun = 855, //根据太阳回血
    HurtBySunAndHp =856, //根据血量和太阳伤害
    AddHurtAndAddCure = 857, // 增伤，按1%提高，同时治疗单位
    SpecialMaoLiMaster = 858, // 毛利族长特殊
    ConsumeAndAddSunLight = 859,
}
