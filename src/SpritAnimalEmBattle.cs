using UnityEngine;

/// <summary>
/// The spirit formation screen. Not brought in yet: only the entry that the main city's code opens
/// it by; its view is the root object alone.
/// </summary>
public class SpritAnimalEmBattle : MonoBehaviour, IJumper
{
    public void Init(bool hasParam)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
