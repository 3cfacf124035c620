using UnityEngine;

/// <summary>
/// One server of the server list. The texts come in each language: the plain field is simplified
/// Chinese, _tw, _jp and _en the others.
/// </summary>
public class ServerInfoPojo
{
    public int serverId;
    public string ip = string.Empty;
    public int port;
    public string serverNum = string.Empty;
    public string serverNum_tw = string.Empty;
    public string serverNum_jp = string.Empty;
    public string serverNum_en = string.Empty;
    public string serverName = string.Empty;
    public string serverName_tw = string.Empty;
    public string serverName_jp = string.Empty;
    public string serverName_en = string.Empty;

    /// <summary>
    /// 4 is maintenance and 5 not open yet; message tells the player when it opens.
    /// </summary>
    public int serverState;
    public string serverStateStr = string.Empty;
    public string message = string.Empty;
    public string message_tw = string.Empty;
    public string message_jp = string.Empty;
    public string message_en = string.Empty;

    /// <summary>
    /// The place in the list, from the top.
    /// </summary>
    public int clientDisSort;
    public int serverVersion;
    public int canCompress;
    public int international;

    public string GetMultiLanguageServerNum()
    {
        return ByLanguage(serverNum, serverNum_tw, serverNum_jp, serverNum_en);
    }

    public string GetMultiLanguageServerName()
    {
        return ByLanguage(serverName, serverName_tw, serverName_jp, serverName_en);
    }

    public string GetMultiLanguageMessage()
    {
        return ByLanguage(message, message_tw, message_jp, message_en);
    }

    /// <summary>
    /// The text in CommonUseConfig.m_Language; an empty one falls back to the Chinese text.
    /// </summary>
    public static string ByLanguage(string zh, string tw, string jp, string en)
    {
        string text;
        switch (CommonUseConfig.m_Language)
        {
            case ELanguage.enZh_TW:
                text = tw;
                break;
            case ELanguage.enJa_JP:
                text = jp;
                break;
            case ELanguage.enEn:
                text = en;
                break;
            default:
                text = zh;
                break;
        }
        return string.IsNullOrEmpty(text) ? zh : text;
    }
}
