/// <summary>
/// The 6wAndroid channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecial6wAndroid : SDKSpecialBase
{
}
