using UnityEngine;
using Msg;
public class SDKSpecialBradeniaAnroid : SDKSpecialBase
{
    public override void FrameInit()
    {
        base.FrameInit();
        // Adds the Bradenia manager only once. Unlike the iOS build, Init is not called here and the
        // object is kept across scene loads.
        if (m_bradeniaSDKMgr == null)
        {
            UnityEngine.GameObject go = new UnityEngine.GameObject("BradeniaSDK");
            m_bradeniaSDKMgr = go.AddComponent<BradeniaSDKMgr>();
            go.transform.parent = this.transform;
            UnityEngine.Object.DontDestroyOnLoad(go);
         }
        Debug.Log("初始化 BradeniaSDKMgr : " + m_bradeniaSDKMgr.GetChannel());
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
        // Event 20227 carries the new player's uid; the base does nothing for registration.
        SingletonMgr.GetEventMgr().DispatchEvent(20227, SingletonMgr.GetDataPool().PlayerInfo.Uid);
    }

    /// <summary>
    /// Both the user center and the user check route to the Bradenia login, so m_bradeniaSDKMgr must
    /// already have been made by FrameInit.
    /// </summary>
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
        // The "1" is passed the same way as to loginGame.
        m_bradeniaSDKMgr.recordLevel("1", newLevel, DataPool.s_ServerID, SingletonMgr.GetDataPool().PlayerInfo.UName);
    }

    /// <summary>
    /// Bradenia reports the channel id as the platform, not the SDK type name.
    /// </summary>
    public override string GetPlatformId()
    {
        return CommonUseConfig.m_Channel;
    }

    public override void OnPlayerGetInitInfo(PlayerLoginGetInfoS2C data, bool IsNew = false)
    {
        m_bradeniaSDKMgr.loginGame("1", data.PlayerInfo.Level, DataPool.s_ServerID, data.PlayerInfo.UName);
    }
}
