/// <summary>
/// Opens the friends screen on a panel.
/// </summary>
public class JumpFriendsData
{
    public FriendsUIManager.EFriends CurrentPanel { get; set; }
}
