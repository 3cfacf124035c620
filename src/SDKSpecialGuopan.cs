/// <summary>
/// Android channel on base defaults: the user center and login both call the activity's login,
/// callbacks parse through SDKLoginCallbackTemplate1, and the API host fallback is its own.
/// </summary>
class SDKSpecialGuopan : SDKSpecialBase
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
}
