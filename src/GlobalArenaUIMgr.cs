using UnityEngine;

/// <summary>
/// The global arena screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is the root object alone.
/// </summary>
public class GlobalArenaUIMgr : MonoBehaviour, IJumper
{
    public void Init()
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
