/// <summary>
/// The 360 channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecial360 : SDKSpecialBase
{
}
