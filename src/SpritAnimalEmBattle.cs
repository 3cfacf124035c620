using UnityEngine;

/// <summary>
/// The spirit formation screen. Not brought in yet: only the entry that the main city's code opens
/// it by; its view is not shipped, so opening it stops at the missing view.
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
