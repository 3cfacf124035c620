/// <summary>
/// The NHNAndroid channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialNHNAndroid : SDKSpecialBase
{
}
