/// <summary>
/// The 6wAndroid channel: no channel SDK runs here; the login screen's service button opens the
/// channel's support page with the player's server and id (Share6wApi).
/// </summary>
class SDKSpecial6wAndroid : SDKSpecialBase
{
    public override bool IsLoginUIShowConnectService()
    {
        return true;
    }

    public override void ClickConnectService()
    {
        Share6wApi.OpenSupport();
    }
}
