/// <summary>
/// The user of a channel SDK's login answer.
/// </summary>
public class UserInfoJson
{
    public string uid = string.Empty;
}
