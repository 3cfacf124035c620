/// <summary>
/// The Vivo channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialVivo : SDKSpecialBase
{
}
