/// <summary>
/// The announcement JSON (/web/server/clientAnnounce), one text per language; PlayerPrefs keeps
/// the last one with its version.
/// </summary>
public class ClientAnnounce
{
    public string announceVersion = string.Empty;
    public string announce = string.Empty;
    public string announce_tw = string.Empty;
    public string announce_jp = string.Empty;
    public string announce_en = string.Empty;

    public string GetMultiLanguageAnnounce()
    {
        return ServerInfoPojo.ByLanguage(announce, announce_tw, announce_jp, announce_en);
    }
}
