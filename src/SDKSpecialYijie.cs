/// <summary>
/// The Yijie channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialYijie : SDKSpecialBase
{
}
