/// <summary>
/// The 6WAndroidHk channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecial6WAndroidHk : SDKSpecialBase
{
}
