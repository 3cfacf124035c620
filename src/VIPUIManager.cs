using UnityEngine;

/// <summary>
/// The VIP and recharge screen. Not brought in yet: only the entry that the main city's code opens
/// it by; its view is not shipped, so opening it stops at the missing view.
/// </summary>
public class VIPUIManager : MonoBehaviour, IJumper
{
    public enum EVIP
    {
        EVIPDes,
        ERecharge,
    }

    public void Init(EUIType uiType, EVIP panel, int index)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
