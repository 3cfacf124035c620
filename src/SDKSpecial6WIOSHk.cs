/// <summary>
/// The 6WIOSHk channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecial6WIOSHk : SDKSpecialBase
{
}
