using UnityEngine;

/// <summary>
/// The friends screen. Not brought in yet: only the entry that the main city's code opens it by;
/// its view is not shipped, so opening it stops at the missing view.
/// </summary>
public class FriendsUIManager : MonoBehaviour, IJumper
{
    public enum EFriends
    {
        enFriends,
    }

    public void Init(EFriends panel)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
