/// <summary>
/// The Xiaomi channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialXiaomi : SDKSpecialBase
{
}
