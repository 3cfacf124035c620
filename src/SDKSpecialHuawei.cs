/// <summary>
/// Same Android login, user-center, callback and host wiring as SDKSpecialGuopan, plus player data
/// sent to the activity once the initial player info arrives.
/// </summary>
class SDKSpecialHuawei : SDKSpecialBase
{
    public override void ClickUserCenter()
    {
        ClickUserCenderDefault();
    }

    public override void CheckUser()
    {
        SDKLogin();
    }


    public override void SDKLogin()
    {
        SDKLoginDefault();
    }

    public override string _GetApiResDomainName()
    {
        return "tj-api.host-four.example";
    }

    public override void SDKLoginCallback(string json)
    {
        SDKLoginCallbackTemplate1(json);
    }

    /// <summary>
    /// Does not call the base, so the Azkaban reporting is skipped; values come from the data pool
    /// rather than the data argument, and exceptions from the Java bridge are not caught here.
    /// </summary>
    public override void OnPlayerGetInitInfo(Msg.PlayerLoginGetInfoS2C data, bool IsNew = false)
    {
        using (UnityEngine.AndroidJavaClass jc = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (UnityEngine.AndroidJavaObject jo = jc.GetStatic<UnityEngine.AndroidJavaObject>("currentActivity"))
            {
                if (jo != null)
                {
                    jo.Call("sdkSubmitExtendData", SingletonMgr.GetDataPool().PlayerInfo.Uid.ToString(), SingletonMgr.GetDataPool().PlayerInfo.UName, SingletonMgr.GetDataPool().PlayerInfo.Level.ToString(), DataPool.s_ServerID.ToString(), DataPool.serverName);
                }
                else
                {
                    UnityEngine.Debug.LogError("jo  null!");
                }
            }
        }
    }
}
