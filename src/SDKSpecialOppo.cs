/// <summary>
/// The Oppo channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialOppo : SDKSpecialBase
{
}
