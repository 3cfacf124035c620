using UnityEngine;

/// <summary>
/// The season screen. Not brought in yet: only the entry that the main city's code opens it by; its
/// view is the root object alone.
/// </summary>
public class SeasonUIMgr : MonoBehaviour, IJumper
{
    public void Init(bool isFromMainCity)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
