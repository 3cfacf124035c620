using UnityEngine;

/// <summary>
/// Reports the player's progress to the web API host's client log: each Get...Url builds one
/// report address (sent by the caller through HttpsClientPost), and SendRecordStep sends a guide
/// step and keeps it, per player, so GetStepType can tell whether the step was ever reached.
/// </summary>
public static class RestApi
{
    private const string STEP_KEY = "RestStep_";

    public static string GetPlayerUniId()
    {
        return DataPool.s_ServerID + "_" + SingletonMgr.GetDataPool().PlayerInfo.Uid;
    }

    public static string GetAccessUrl()
    {
        return GetLogUrl("access");
    }

    public static string GetLifeUrl(int strength, int tournamentChallengeNum)
    {
        return GetLogUrl("life") + "&strength=" + strength + "&challengeNum=" + tournamentChallengeNum;
    }

    public static string GetCurrencyUrl(int money, int coin, int food)
    {
        return GetLogUrl("currency") + "&money=" + money + "&coin=" + coin + "&food=" + food;
    }

    public static string GetLevelUrl(int level, int buildingLevel, int vipLevel, int leaderCount, string step)
    {
        return GetLogUrl("level") + "&level=" + level + "&buildingLevel=" + buildingLevel + "&vip=" + vipLevel
            + "&leaderCount=" + leaderCount + "&step=" + GUtil.ToUrlEncode(step);
    }

    public static void SendRecordStep(RestStep step)
    {
        PlayerPrefs.SetInt(STEP_KEY + GetPlayerUniId() + "_" + (int)step, 1);
        FrameUtil.GetHttpsPost().SendHttp(GetLogUrl("step") + "&step=" + (int)step, null, false, false);
    }

    /// <summary>
    /// Whether SendRecordStep has sent the step with this number for the player.
    /// </summary>
    public static bool GetStepType(int step)
    {
        return PlayerPrefs.GetInt(STEP_KEY + GetPlayerUniId() + "_" + step, 0) == 1;
    }

    private static string GetLogUrl(string info)
    {
        return "http://" + FrameUtil.GetSDKSpecialBase().GetApiResDomainName() + "/web/client/clientLog?info=" + info
            + "&serverId=" + GUtil.ToUrlEncode(DataPool.s_ServerID) + "&playerId=" + GetPlayerUniId()
            + "&deviceId=" + GameConfig.getDeviceId();
    }
}
