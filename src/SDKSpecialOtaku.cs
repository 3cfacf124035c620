/// <summary>
/// The Otaku channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialOtaku : SDKSpecialBase
{
}
