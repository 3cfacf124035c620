/// <summary>
/// Server-side switches; flags are 1 on and 0 off unless stated.
/// </summary>
public class LoadServerConfig
{
    /// <summary>
    /// 启动界面根据此标志位确定是否走公告页面流程
    /// </summary>
    public int state;

    /// <summary>
    /// 是否使用月卡标志位 1使用，0不使用
    /// </summary>
    public int useMonthCard = 1;

    /// <summary>
    /// 是否使用VIPGift标志位 1使用，0不使用
    /// </summary>
    public int useVIP = 1;

    /// <summary>
    /// 是否使用CDKEY标志位 1使用，0不使用
    /// </summary>
    public int useCDKey = 1;

    /// <summary>
    /// 联盟功能开启状态： 0联盟功能点击无效，1听天由命，2还有可能，3各项功能正常开放
    /// </summary>
    public int leagueFuncState = 3;

    /// <summary>
    /// 全球战功能开启状态： 0全球战功能点击无效，1听天由命，2还有可能，3各项功能正常开放
    /// </summary>
    public int globalWarFuncState = 3;

    /// <summary>
    /// 家族战功能开启状态： 0家族战功能点击无效，1听天由命，2还有可能，3各项功能正常开放
    /// </summary>
    public int familyWarFuncState = 3;

    /// <summary>
    /// Line功能开启状态： 0=不开启 1=开启
    /// </summary>
    public int lobiState = 1;

    /// <summary>
    /// Facebook功能开启状态： 0=不开启 1=开启
    /// </summary>
    public int fackbookState = 1;

    /// <summary>
    /// Fields with no summary keep the defaults shown; their meaning is not set here.
    /// </summary>
    public int showNetErrorAddr = 1;

    public int leagueWar = 1;

    public int useBindingTwitterReward = 0;

    public int rechargeState = 1;

    /// <summary>
    /// 海外逃跑
    /// </summary>
    public int flee = 0;

    public int financeSwitchState = 0;

    public int facebookAndMonthCardState = 0;

    public int leagueOwnerNotJoinLeagueCanAtk;
    
    public int showDrawCard;
    
    public int BinGoNovice;
}
