// Stand-in for the iOS Otaku login plug-in: no plug-in runs here, so the real-name reports are only logged and nothing answers.
using UnityEngine;

public static class IOSOtakuLogin
{
    public static void RealNameInfo(MonoBehaviour receiver, string uid, string token)
    {
        Debug.Log("IOSOtakuLogin RealNameInfo " + uid);
    }

    public static void RealNameVerifyInfo(MonoBehaviour receiver, string uid, string token, string idnum, string idname)
    {
        Debug.Log("IOSOtakuLogin RealNameVerifyInfo " + uid);
    }
}
