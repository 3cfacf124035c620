/// <summary>
/// The Tianji channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialTianji : SDKSpecialBase
{
}
