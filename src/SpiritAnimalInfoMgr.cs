using UnityEngine;

/// <summary>
/// The spirit screen. Not brought in yet: only the entry that the main city's code opens it by; its
/// view is not shipped, so opening it stops at the missing view.
/// </summary>
public class SpiritAnimalInfoMgr : MonoBehaviour, IJumper
{
    public void Init(object param, bool isFromBattle)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
