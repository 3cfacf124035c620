namespace Msg
{
    /// <summary>
    /// Protocol ids the main screen sends and listens on. Each request and its reply share one id.
    /// </summary>
    public enum ProtoID
    {
        C2S_GET_COUNTRY_WAR_PLAYER_INFO = CmdEnum.GetCountryWarPlayerInfo,
        S2C_GET_COUNTRY_WAR_PLAYER_INFO = CmdEnum.GetCountryWarPlayerInfo,
        C2S_GLOBAL_ARENA_INFO = global::ServerResponseMsgType.MSG_CrossInfoResponse_S2C,
        S2C_GLOBAL_ARENA_INFO = global::ServerResponseMsgType.MSG_CrossInfoResponse_S2C,
        C2S_SHARE_FACEBOOK = CmdEnum.FacebookButtonClick,
        C2S_SEVEN_GODS_INFO = global::ServerResponseMsgType.MSG_SevenGodsActivityInfoResponse_S2C,
    }
}
