using System.Collections.Generic;

/// <summary>
/// The server data JSON (/web/server/serverdata): the client package and dictionary versions, the
/// server list and the announcement version. DownloadAsset fetches it and FrameUtil keeps it.
/// </summary>
public class GetServerDataPojo
{
    public ClientVersionInfoPojo clientVersionInfo;
    public ClientDictInfoPojo clientDictInfo;
    public List<ServerInfoPojo> serverInfoPojo;
    public string announceVersion = string.Empty;
}
