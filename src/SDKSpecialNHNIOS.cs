/// <summary>
/// The NHNIOS channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialNHNIOS : SDKSpecialBase
{
}
