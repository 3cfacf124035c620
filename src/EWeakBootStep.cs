/// <summary>
/// Only the first step is numbered. Each later step is the previous one plus one, so enHeroTab is 2
/// and enGoFight is 5. Inserting a step in the middle shifts every later value.
/// </summary>
public enum EWeakBootStep
{
    enPveBtn = 1,
    enHeroTab,
    enChapterOne,
    enLevelChuZhen,
    enGoFight,

    /// <summary>
    /// enBuildParadeGround follows enGoFight, so it is 6.
    /// </summary>
    enBuildParadeGround, //校场
    enSureBuildParadeGround,
    enParadeGroundBtn,
    enEnterParadeGround,
    enParadeGroundTrainning,
    enParadeGroundSkillTab, //技能按钮
    enParadeGroundTrainningSkill, //培养技能按钮

    enBuildBlacksmith, //兵器坊
    enSureBuildBlacksmith,
    enBlacksmithBtn, //兵器坊按钮
    enEnterBlacksmith,
    enStrenthBlacksmithUI, //兵器强化

    enLeaderBtn1st, //第一名族长
    enLeaderInfo, //族长升级个tab
    enEvolutionTab, //升星tab
    enEvolutionUI, //升星界面

    enCampaignBtn, //出征按钮
    enCampaignCenter, //拖动中心点
    enCampaignArea, //1区冈萨城

    enSetFormationBtn,
    enSetFormationDefenceTab, //战斗设置tab
    enSetFormationDefenceUI, //战斗设置UI

    enLeaderBtn, //族长菜单按钮
    enLeaderDebrisTab, //碎片合成tab
    enLeaderDebrisUI, //碎片合成

    enBlacksmithBtn2,
    enEnterBlacksmith2,
    enBlacksmithRecastingTab, //重铸tab
    enBlacksmithRecastingUI, //重铸底部ui

    enActivtyBtn, //活动按钮
    enActivtyEntranceUI, //活动入口ui
    enActivityFirstUI, //功臣塔ui

    enFengxingBtn, //烽星按钮
    enFengxingJIeshao, //烽星介绍
    enFengxingJingJiTab, //烽星竞技tab
    enFengxingJingJIjUI, //烽星竞技UI
    /// <summary>
    /// enSpiritAnimalEmBattle is the last step and takes the next value after enFengxingJingJIjUI.
    /// </summary>
    enSpiritAnimalEmBattle,
}
