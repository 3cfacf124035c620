/// <summary>
/// The user of the Otaku SDK's login answer.
/// </summary>
public class OtakuSDKLoginUserInfo
{
    public string userId = string.Empty;
}
