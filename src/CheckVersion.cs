using System;
using UnityEngine;

/// <summary>
/// Checks the server data JSON and handles its client version: a client older than
/// clientVersionInfo.minVersion must fetch a new package and goes no further.
/// </summary>
public static class CheckVersion
{
    private static bool s_needUpdatePackage;

    /// <summary>
    /// False, with a message that quits, when the data is missing a part the start needs.
    /// </summary>
    public static bool CheckServerDataPojo(GetServerDataPojo pojo, string url)
    {
        string missing = null;
        if (pojo == null)
        {
            missing = "GetServerDataPojo";
        }
        else if (pojo.clientVersionInfo == null)
        {
            missing = "clientVersionInfo";
        }
        else if (pojo.clientDictInfo == null)
        {
            missing = "clientDictInfo";
        }
        else if (pojo.serverInfoPojo == null)
        {
            missing = "serverInfoPojo";
        }
        if (missing == null)
        {
            return true;
        }
        Debug.LogError("CheckServerDataPojo " + url + " " + missing + " null");
        FrameUtil.PopReminderUnderUIRoot(url + " " + missing + MultiLanguageUtil.ConvertLanguage("为空"), Application.Quit);
        return false;
    }

    public static void HandleServerDataPojo(GetServerDataPojo pojo)
    {
        // Versions compare as hundredths, as the DressingPage lookup reads them, so float error
        // such as 7.24f against 7.24 makes no difference.
        s_needUpdatePackage = pojo.clientVersionInfo != null
            && GUtil.ToNearInt(CommonUseConfig.m_Version * 100) < (int)Math.Round(pojo.clientVersionInfo.minVersion * 100);
        if (s_needUpdatePackage)
        {
            FrameUtil.GetSDKSpecialBase().ShowNeedUpdatePanel();
        }
    }

    public static bool IsNeedUpdatePackage()
    {
        return s_needUpdatePackage;
    }
}
