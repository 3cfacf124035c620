using UnityEngine;

/// <summary>
/// The friends screen. Only its add-friends page is part of this build: Init sets it up on the
/// view's AddFriendsUI object, whatever page is asked for.
/// </summary>
public class FriendsUIManager : MonoBehaviour, IJumper
{
    public enum EFriends
    {
        enFriends,
    }

    public void Init(EFriends panel)
    {
        GUtil.FindGameObjectInChildren("AddFriendsUI", transform).AddComponent<AddFriendsUI>().Init();
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
