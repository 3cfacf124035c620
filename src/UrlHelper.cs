/// <summary>
/// Addresses on the API host of SDKSpecialBase.GetApiResDomainName().
/// </summary>
public static class UrlHelper
{
    /// <summary>
    /// The server data of this channel and client version; the time stamp keeps caches from
    /// answering.
    /// </summary>
    public static string GetServerDataUrl()
    {
        return "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/server/serverdata?" + "channelId=" + CommonUseConfig.m_Channel
            + "&version=" + CommonUseConfig.m_Version + "&timeStamp=" + System.DateTime.Now.ToFileTimeUtc();
    }
}
