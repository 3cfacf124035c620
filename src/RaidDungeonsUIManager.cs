using UnityEngine;

/// <summary>
/// The raid dungeons screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is the root object alone.
/// </summary>
public class RaidDungeonsUIManager : MonoBehaviour, IJumper
{
    public void Init()
    {
    }

    public void Init(bool isNormal)
    {
    }

    public void Init(int id, bool isFight)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
