/// <summary>
/// The Kuaifa channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialKuaifa : SDKSpecialBase
{
}
