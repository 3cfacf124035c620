public enum EnumPromptType
{
    /// <summary>
    /// Codes are grouped by hundreds per feature: 1xx buying, 2xx chapters, 3xx squad, 4xx leader,
    /// 5xx equipment, 6xx limits and 7xx world.
    /// </summary>
    enBuyCoin = 100, //铜钱 100万  1000w
    enBuyFood = 101, //粮草 50万  200w
    enBuyGold = 102, //元宝    10
    enBuyStrenth = 103, //体力 60

    enChapterPrompt = 200, //章节
    enGetChapterAwardsPrompt = 201, //领取章节奖励
    enSweepingPrompt = 202, //扫荡
    enNoneAttackNumPrompt = 203, //攻击次数
    enNoneSweepingNumPrompt = 204, //扫荡次数

    enMaxLeaderForSquad = 300, //出战满了
    enNoneLeaderForSquad = 301, //出战为空，上阵不可用
    enLevelUpLeaderPrompt = 400, //族长升级
    enLeaderLevelMaxPrompt = 401, //族长级数最大
    enMaxChooseLeaderPrompt = 402, //选择族长数量上限
    enNoneMaterialForAdvance = 403, //族长升星无材料

    enStrenthMaxLevelEquip = 500, //装备强化到最大等级
    enChooseEquipPrompt = 501, //请选择装备
    enNoneMaterialForStrenth = 502, //强化时，没有足够材料
    enNoneUseMaterialForEquip = 503, //请选择装备材料
    enNoneMaterialForRecasting = 504, //重铸时装备，没有足够材料

    enMaxCoin = 600, //铜钱
    enMaxFood = 601, //粮草

    enNotOpenWorldArea = 700, //区域尚未开放
    enCannotLevy = 701, //城池未被占领，无法征收
}
