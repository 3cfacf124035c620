using UnityEngine;

/// <summary>
/// The new-server activities screen. Not brought in yet: only the entry that the main city's code
/// opens it by; its view is the root object alone.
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
