/// <summary>
/// The Tianji channel: no channel SDK runs here. Its analytics (TJManager) sit on the channel's
/// object and are told of each role login.
/// </summary>
class SDKSpecialTianji : SDKSpecialBase
{
    public override void FrameInit()
    {
        base.FrameInit();
        gameObject.AddComponent<TJManager>();
    }

    public override void OnPlayerGetInitInfo(Msg.PlayerLoginGetInfoS2C data, bool IsNew = false)
    {
        base.OnPlayerGetInitInfo(data, IsNew);
        TJManager._instance.login(GameConfig.getDeviceId(), data.PlayerInfo.Uid.ToString(), DataPool.s_ServerID, data.PlayerInfo.Level.ToString(),
            CommonUseConfig.m_Channel, SingletonMgr.GetHeartBeatMgr().GetServerTime().ToString());
    }
}
