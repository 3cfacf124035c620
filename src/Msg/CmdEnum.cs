namespace Msg
{
    /// <summary>
    /// Command ids sent as the packet header. A reply comes back under the id of its command. The
    /// ids that callers send as plain numbers keep those numbers; the login block counts from
    /// 10001.
    /// </summary>
    public enum CmdEnum
    {
        LoginPrepareGetInfo = 9999,
        PlayerLogin = 10001,
        PlayerLoginGetInfo = 10002,
        PlayerLoginGetInfoNoPush = 10003,
        ClientGameIn = 10004,
        ClientGameOut = 10005,
        ServerNotify = 10006,
        ClientLog = 10007,
        CommitTask = 10034,
        StartRecharge = 10040,
        CompositionLeader = 10060,
        TakeActivityReward = 10093,
        GetRecommendFriends = 10124,
        GetSimplePlayer = 10132,
        MadeLeague = 10173,
        KickLeaguePlayer = 10177,
        LeagueChat = 10214,
        TakeGrowthReward = 10251,
        FacebookRewardGet = 10257,
        FacebookButtonClick = 10259,
        GuessCardOpen = 10283,
        GuessCardBuyTimes = 10285,
        AnniversaryJadeLuckDraw = 10289,
        UpgrageSoulCalibur = 10296,
        SoulCaliburProtect = 10298,
        FourSacrificesLoginAward = 10310,
        FourSacrificesAuxiliaryAward = 10312,
        GetFourShop = 10316,
        RefFourShop = 10317,
        BuyFourShopItem = 10318,
        SwearHeroSacrifice = 10319,
        SacrificeBoxExchange = 10320,
        SacrificeAddedAward = 10321,
        GetCountryWarPlayerInfo = 60002,
        CountryWarBeginAttack = 60007,
        CountryWarFormationBack = 60008,
        CreateCity = 60014,
        CountryWarFormationFastBack = 60033,
        GetCountrywarWorldCitys = 60037,
        GetSysEvents = 60039,
        SysEventS2CPush = 60040,
        GetPlayerOutPut = 60042,
        GetLeagueCollectCountryWarPoint = 60057,
    }
}
