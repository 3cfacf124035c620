using UnityEngine;

/// <summary>
/// The Christmas activity screen. Not brought in yet: only the entry that the main city's code
/// opens it by; its view is the root object alone.
/// </summary>
public class ChristmasActivityMainUIMgr : MonoBehaviour, IJumper
{
    public void Init()
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
