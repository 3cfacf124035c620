/// <summary>
/// The 6wIOS channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecial6wIOS : SDKSpecialBase
{
}
