/// <summary>
/// One server as the login screen and the server picker show it, made from a ServerInfoPojo.
/// </summary>
public class ServerInfoData
{
    public string ServerId = string.Empty;
    public string Ip = string.Empty;
    public ushort Port;
    public string ServerNum = string.Empty;
    public string ServerName = string.Empty;
    public int ServerState;
    public string serverStateStr = string.Empty;
    public string message = string.Empty;
    public int m_index;
    public int m_serverVersion;
    public int m_canCompress;
    public int m_international;
}
