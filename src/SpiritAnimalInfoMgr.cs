using UnityEngine;

/// <summary>
/// The spirit screen. Not brought in yet: only the entry that the main city's code opens it by; its
/// view is the root object alone.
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
