/// <summary>
/// The dictionary (table data) part of the server data.
/// </summary>
public class ClientDictInfoPojo
{
    /// <summary>
    /// Compared with the locally saved version; a different one fetches the zip at updateUrl.
    /// </summary>
    public int curDictDataVersion;

    public string updateUrl = string.Empty;
}
