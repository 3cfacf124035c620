/// <summary>
/// The Baidu channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialBaidu : SDKSpecialBase
{
}
