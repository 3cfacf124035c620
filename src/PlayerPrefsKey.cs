/// <summary>
/// Collects the key strings used with PlayerPrefs so that writers and readers share one spelling;
/// as const fields, their values are compiled into each caller. Stored data is found only by the
/// exact value, so changing a value leaves data saved under the old key unread, while renaming a
/// field is harmless as long as its value stays the same.
/// </summary>
internal class PlayerPrefsKey
{
    public const string m_galviTraEverLogin = "galviTraEverLogin";
    public const string m_galviTraIsGuestLogin = "galviTraIsGuestLogi";
    public const string AppleOrder = "Order";
    public const string AppleRechargeLog = "AppleRechargeLog";//存储掉单信息，用于找回时显示
    public const string OrderId = "OrderId";
    public const string PlatOrderId = "PlatOrderId";
    public const string Language = "Language";//语言设置
    //声音设置
    public const string BGMValue = "BGMValue";
    public const string GameVoice = "GameVoice";
    public const string imageLevel = "imageLevel";
    //新系统过节庆祝建筑
    public const string FestivalsBuild = "FestivalsBuild";
    public const string serverId = "serverid";
    public const string uid = "uid";
    public const string UserAccount = "UserAccount";//账号
    public const string UserPlatform = "UserPlatform";//服务器名称，用于登录游戏关闭滤镜
    public const string versionKey = "versionKey";  //保存版本号
    public const string versionFile = "versionFile";        //保存版本文件
    public const string lastResVersion = "lastResVersion";  //上次版本号
    public const string curTableVersion = "curTableVersion";//本地资源表文件版本号
    public const string BattleInfoSwitchKey = "BattleInfoSwitchKey";//战斗信息开关
}
