using UnityEngine;

/// <summary>
/// The new-server activities screen. Not brought in yet: only the entry that the main city's code
/// opens it by; its view is not shipped, so opening it stops at the missing view.
/// </summary>
public class NewServerActivitiesUIMgr : MonoBehaviour, IJumper
{
    public void Init(object param)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
