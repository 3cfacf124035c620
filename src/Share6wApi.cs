/*
 * Opens support, official, social and agreement pages whose addresses come from the value2 field
 * of default_value table rows 20000 to 20005. Most methods open value2 directly. The support link
 * appends server, player, OS and device parameters. The two share methods instead request a link
 * from a server and open the response body; they read the same rows and differ only in the type
 * parameter.
 */
using System.Text;
using UnityEngine;

class Share6wApi
{
    public static void OpenSupport()
    {
        TDStruct.default_value support = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20000);
        string serverId = DataPool.s_ServerID;
        string playerId = RestApi.GetPlayerUniId();
        // Operating system and device strings can contain spaces and punctuation, so they are
        // URL-encoded, while the server and player ids are appended as they are.
        string os = GUtil.ToUrlEncode(SystemInfo.operatingSystem);
        string device = GUtil.ToUrlEncode(SystemInfo.deviceModel);
        // Every parameter starts with &, so value2 must already hold a query string; with server
        // "3" and player "p9" the tail reads "&w=3&c=p9&o=...&d=...".
        string url = support.value2 + "&w=" + serverId + "&c=" + playerId + "&o=" + os + "&d=" + device;
        Debug.Log("OpenSupport " + url);
        Application.OpenURL(url);
    }
    public static void OpenOfficial()
    {
        TDStruct.default_value official = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20001);
        string url = official.value2;
        Debug.Log("OpenOfficial " + url);
        Application.OpenURL(url);
    }

    public static void OpenTwitterOfficial()
    {
        TDStruct.default_value twitterOfficial = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20002);
        string url = twitterOfficial.value2;
        Debug.Log("OpenTwitterOfficial " + url);
        Application.OpenURL(url);
    }

    public static void OpenTwitterShare()
    {
        TDStruct.default_value twitterShare = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20003);
        TDStruct.default_value shareKey = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20004);
        string url = twitterShare.value2 + "&k=" + shareKey.value2 + "&type=twitter";
        Debug.Log("OpenTwitterShare " + url);
        // Nothing opens here; the link opens later from GetTwitterOrLineCallback, and only when it
        // reports success.
        FrameUtil.GetHttpsPost().SendHttp(url, GetTwitterOrLineCallback, true, true);
    }

    private static void GetTwitterOrLineCallback(bool isSuccess, byte[] data)
    {
        if (isSuccess)
        {
            // The body is decoded as UTF-8 and used whole as the address.
            string result = Encoding.UTF8.GetString(data);
            Debug.Log("GetTwitterOrLineCallback " + result);
            // The response body is opened as the link. On failure nothing is opened.
            string url = result;
            Debug.Log("url " + url);
            Application.OpenURL(url);
        }
        else
        {
            Debug.LogError("GetTwitterOrLineCallback error");
        }
    }

    public static void OpenLineShare()
    {
        TDStruct.default_value LineShare = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20003);
        TDStruct.default_value shareKey = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20004);
        string url = LineShare.value2 + "&k=" + shareKey.value2 + "&type=line";
        Debug.Log("OpenLineShare " + url);
        FrameUtil.GetHttpsPost().SendHttp(url, GetTwitterOrLineCallback, true, true);
    }

    public static void OpenUserAgreement()
    {
        TDStruct.default_value useAgree = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(20005);
        string url = useAgree.value2;
        Debug.Log("OpenUserAgreement " + url);
        Application.OpenURL(url);
    }
}
