using UnityEngine;
using Msg;

class SDKSpecialBradeniaIOS : SDKSpecialIOS
{
    /// <summary>
    /// These two constants are not read anywhere in this class.
    /// </summary>
    const string m_GameID = "32000041";
    const string m_ChannelID = "510001";
    public override void FrameInit()
    {
        // Runs the iOS base FrameInit, then adds Bradenia. Here Init is called straight away and the
        // object is not marked DontDestroyOnLoad, unlike the Android build.
        base.FrameInit();
        if (m_bradeniaSDKMgr == null)
        {
            UnityEngine.GameObject go = new UnityEngine.GameObject("BradeniaSDK");
            m_bradeniaSDKMgr = go.AddComponent<BradeniaSDKMgr>();
            go.transform.parent = this.transform;
            m_bradeniaSDKMgr.Init();
        }
        Debug.Log("初始化 BradeniaSDKMgr channel: " + m_bradeniaSDKMgr.GetChannel());
    }

    /// <summary>
    /// Left empty so the iOS login panel never loads; login goes through the Bradenia SDK instead.
    /// </summary>
    public override void LoadLoginPanel(GameObject parent)
    {
        
    }

    public override bool IsUseOutBigRes()
    {
        return true;
    }

    /// <summary>
    /// 移除购买提示
    /// </summary>
    /// <returns></returns>
    public override bool IsShowBuyTips()
    {
        return false;
    }

    public override void OnSingletonInit()
    {

    }

    public override void OnPlayerRegister()
    {
        base.OnPlayerRegister();
    }

    public override void ClickUserCenter()
    {
        m_bradeniaSDKMgr.doLogin();
    }

    public override void CheckUser()
    {
        m_bradeniaSDKMgr.doLogin();
    }

    public override string _GetApiResDomainName()
    {
        return "jf-api.host-three.example";
    }

    public override void Logout()
    {
        base.Logout();
        m_bradeniaSDKMgr.offLine();
    }

    /// <summary>
    /// 升级
    /// </summary>
    public override void OnPlayerNewLevel(int newLevel)
    {
        base.OnPlayerNewLevel(newLevel);
        m_bradeniaSDKMgr.recordLevel("1", newLevel, DataPool.s_ServerID, SingletonMgr.GetDataPool().PlayerInfo.UName);
    }

    public override string GetPlatformId()
    {
        return CommonUseConfig.m_Channel;
    }

    public override void OnPlayerGetInitInfo(PlayerLoginGetInfoS2C data, bool IsNew = false)
    {
        m_bradeniaSDKMgr.loginGame("1", data.PlayerInfo.Level, DataPool.s_ServerID, data.PlayerInfo.UName);
    }

    /// <summary>
    /// Overridden so the inherited App Store rating prompt never shows on this build.
    /// </summary>
    public override void CheckGiveAMark()
    {
        //不增加这个功能。没有快速启动入口
    }
}
