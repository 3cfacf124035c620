/// <summary>
/// The UC channel: no channel SDK runs here, so it keeps the base behaviour.
/// </summary>
class SDKSpecialUC : SDKSpecialBase
{
}
