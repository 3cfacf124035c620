/// <summary>
/// The Sina channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialSina : SDKSpecialBase
{
}
