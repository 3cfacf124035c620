/// <summary>
/// Identifies UI screens by fixed integer values. The values skip 1, 6 and 8 to 11, so casting an
/// arbitrary int can give a value that no member names.
/// </summary>
public enum EUIType
{
    enBuild = 0,

    enEquip = 2,
    enLeaderList = 3,
    enLeaderInfo = 4,

    enRaidDungeons = 5,

    enEmbattle = 7,

    enWorldmap = 12,
    enReward = 13,
    enShop = 14,
    enMail = 15,
    enParadeGround = 16,
    enActivity = 17,
    enArena = 18,
    enVIP = 19,
    enRecharge = 20,

    enRetinue = 21,

    enOperatingActivity = 22,

    enAuxiliaryBuild = 23,

    enFamilyWar = 24,

    enFriends = 25,

    enLeague = 26,

    enChristmas = 27, // 圣诞

    enInfiniteCity = 28, //无限城

    enChineseNewYear = 29, //新年

    enRankingList = 30, //排行榜

    enCardpackA = 31, //卡包A

    enCardpackB = 32, //卡包B

    enCardpackC = 33, //卡包C

    enBattleProcedure = 34,

    enLeaguePve = 35,

    enGlobalWar = 36, //全球战

    enNotJoinLeague = 37,

    enBag = 38,

    enSpiritAniaml = 39, //精灵主界面
    enSpiritAniamlEmBattle = 40, //精灵阵容布局

    enSpiritAnimalSummon = 41, //精灵召唤
    enSpiritAnimalSummonList = 42, //精灵召唤
    enSpiritAnimalSummonShow = 43, //精灵召唤

    enNewServerActivities = 44, //新服活动

    enSeasonInfo = 45,

    enGodSoul = 46,

    enGlobalArena = 47,

    enHeroRecall = 48, //英雄召回

    enRuins = 49, //立体回合pvp

    enFourSacrifices = 50, 

    enCardpackD = 51, //卡包D


    /// <summary>
    /// None is the highest value, 52, not 0. Since enBuild is 0, a default EUIType field reads as
    /// enBuild.
    /// </summary>
    None = 52,
}
