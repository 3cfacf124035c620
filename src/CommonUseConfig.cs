/*
 * Holds the game client's process-wide static settings: account, server and test endpoints,
 * channel and version data, feature switches and analytics identifiers. Other code reads and
 * writes the fields directly. InitGameParam, with its default argument, puts the debug and test
 * switches back to their mobile defaults. The two debug methods build a multi-line text report
 * from these fields, the data pool and device information.
 */
using UnityEngine;
using System;
using System.Security;

public static class CommonUseConfig
{
    /// <summary>
    /// Written through the playAccount setter, but read back only while commandPlayerAccount is
    /// empty.
    /// </summary>
    public static string _playerAccount = String.Empty;
    /// <summary>
    /// When non-empty, this overrides _playerAccount in the playAccount getter.
    /// </summary>
    public static string commandPlayerAccount = String.Empty;
    public static int m_testServerId = 0;//正常 0  
    public static ELanguage m_Language;

    public static string m_playPlatform = String.Empty;
    /// <summary>
    /// DownloadAsset compares against this value to decide whether to ask before downloading when
    /// the device is not on a local network.
    /// </summary>
    public static ESdkType m_sdkType = ESdkType.enPRIVILIXAndroid;
    /// <summary>
    /// Replaced at startup by the channel id from ChannelLoader whenever that id is non-empty.
    /// </summary>
    public static string m_Channel = "1000089";//正常
    public static string m_apiHost = String.Empty;//the API host (name:port) the start sets; empty keeps the channel's
    public static string m_tableVersion = "1";//正常
    public static float m_Version = 7.24f;//正常
    public static string m_buildVersionForDebug = "2019_04_17_18_54_22";
    /// <summary>
    /// After an archive is found or unzipped, DownloadAsset sets this to the resource archive's
    /// file name.
    /// </summary>
    public static string m_resVersionForDebug = "yy";
    public static float m_netDelaySimulate = 0;//模拟网络
    public static bool m_forceWin = false;//强制胜利，预插旗完成也算胜利
    public static bool m_forceLose = false;
    public static string m_wwwTimeStamp = String.Empty;
    public static bool m_useEditorShader = true;//正常 true
    public static bool m_checkServerState = true;//正常 true
    public static ushort m_testPort = 0;     //正常是0
    public static bool m_isUseRechargeTest = false;   //正常 false 打开之前sdk服要有商品demo
    public static string m_testServerIp = String.Empty;//正常  String.Empty
    public static string m_testServerName = String.Empty;
    public static readonly string BattleServerIp = "10.1.1.139";
    public static readonly ushort BattleServerPort = 7777;
    public static string m_serverHttp = String.Empty;
    public static string m_battleDataJson = String.Empty;

    public static int m_minSweepingLevel = 10;//可扫荡最低等级
    public static bool m_useForceNewBeeGuide = true;//指引  强制
    public static bool m_useTriggerNewBeeGuide = true;//指引    指引
    public static bool m_useForceTriggerNewBeeGuide = true;

    public static bool m_IsSellMonthCard = true;//正常true
    public static bool m_isUseVip = true;//vip
    public static bool m_isUseCdKey = true;//验证码

    public static bool IsUseTD = true;
    public static bool IsMyCard = true;

    public const string m_VersionKey = "YINGHUAYUDAO_XINCHANGDEZHANGUOYEWANG";



    public static string appKey = "YOUR_APP_KEY";
    public static string appChannel = "Otaku";

    public static string TDappID = "YOUR_TALKINGDATA_APP_ID";
    public static string TDChannelId = "enPRIVILIXAndroid";
    public static string TIOappID = "YOUR_TIO_APP_ID";
    public static string TIOChannelId = "AppStore";

    public static bool IsSell328648 = false;//true 采购328648  false 自营
    #region giphy
    public static string HK_ADS_IOS_GameID = string.Empty;
    public static string HK_ADS_Android_GameID = string.Empty;
    #endregion

    #region Partytrack
    public static int PartytrackAppid = 0;
    public static string PartytrackAppKey = string.Empty;
    public static bool IsUsePartytrack = true;
    #endregion
    #region
    public static bool IsFacebookUser = false;

    public static string s_adidOrudid = string.Empty;
    public static string s_vid = string.Empty;
    #endregion


    /// <summary>
    /// The getter prefers commandPlayerAccount. The setter writes only _playerAccount, so a
    /// non-empty commandPlayerAccount hides any value assigned here.
    /// </summary>
    public static string playAccount
    {
        get
        {
            if (!String.IsNullOrEmpty(commandPlayerAccount))
                return commandPlayerAccount;
            else
                return _playerAccount;
        }
		set
		{
			_playerAccount = value;
		}
    }
    /// <summary>
    /// Passing false leaves every field unchanged. True, the default, applies MobileNormalSetting.
    /// </summary>
    public static void InitGameParam(bool isUseInitFunction = true)
    {
        if (isUseInitFunction)
        {
            MobileNormalSetting();
        }
    }
    /// <summary>
    /// Sets each switch it touches to the same value as its field initializer, and also turns off
    /// battle debug logging in BattleLogMgr.
    /// </summary>
    static void MobileNormalSetting()
    {
        m_forceWin = false;
        m_forceLose = false;
        m_useForceNewBeeGuide = true;
        m_useTriggerNewBeeGuide = true;
        m_useForceTriggerNewBeeGuide = true;
        m_IsSellMonthCard = true;
        m_isUseVip = true;
        m_isUseCdKey = true;
        m_isUseRechargeTest = false;
        m_testServerIp = String.Empty;
        m_testPort = 0;
        m_checkServerState = true;
        BattleLogMgr.m_battleDebugLog = false;
    }
	/// <summary>
	/// Builds a five-line report of version, channel, table, build and resource versions, each line
	/// ending in a newline. It logs the report and returns it.
	/// </summary>
	public static String GetDebugVersionInfo()
	{
		String str;
		str = "version   " + m_Version.ToString()+ "\n";
		str += "channel   " + m_Channel + "\n";
		str += "talbeVersion  " + m_tableVersion+ "\n";
		str += "buildVersion   " + m_buildVersionForDebug+ "\n";
		str += "resVersion   " + m_resVersionForDebug + "\n";
		Debug.Log(str);
		return str;
	}

	/// <summary>
	/// Starts from the version report, then appends lines for the server, account, platform and
	/// device.
	/// </summary>
	public static String GetDebugPlayerInfo()
	{
		String str;
		str = GetDebugVersionInfo();
		str += "serverIP " + DataPool.serverIP+ "\n";
		str += "serverName " + DataPool.serverName+ "\n";
		str += "serverPort " + DataPool.serverPort+ "\n";
		str += "m_ServerID " + DataPool.s_ServerID+ "\n";
		str += "playAccount " + playAccount+ "\n";
		str += "m_playPlatform " + m_playPlatform+ "\n";
		str += "deviceId " + GameConfig.getDeviceId() + "\n";

        //手游添加
		if (SingletonMgr.GetDataPool() != null)
		{
			// The uid and name lines are added only when the singleton data pool exists.
			str += "uid " + SingletonMgr.GetDataPool().PlayerInfo.Uid + "\n";
			str += "uname " + SingletonMgr.GetDataPool().PlayerInfo.UName + "\n";
		}
		// The package version code and name are appended only on Android.
		if (Application.platform == RuntimePlatform.Android)
		{
			str += "versionCode " + FrameUseConfig.versionCode + "\n";
			str += "versionName " + FrameUseConfig.versionName + "\n";
		}
		return str;
	}





}
