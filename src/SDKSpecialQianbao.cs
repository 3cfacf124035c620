/// <summary>
/// The Qianbao channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialQianbao : SDKSpecialBase
{
}
