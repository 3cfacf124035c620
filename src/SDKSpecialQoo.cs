/// <summary>
/// The Qoo channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialQoo : SDKSpecialBase
{
}
