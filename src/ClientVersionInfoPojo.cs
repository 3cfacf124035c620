/// <summary>
/// The client package part of the server data.
/// </summary>
public class ClientVersionInfoPojo
{
    /// <summary>
    /// The lowest client version (CommonUseConfig.m_Version) that may still play; an older one must
    /// fetch a new package from updateUrl.
    /// </summary>
    public double minVersion;

    /// <summary>
    /// Where a new package is got; shown in the need-update message.
    /// </summary>
    public string updateUrl = string.Empty;

    /// <summary>
    /// The resource zip. Its file name is the resource version: a new name is downloaded again.
    /// </summary>
    public string gameResUrl = string.Empty;
}
