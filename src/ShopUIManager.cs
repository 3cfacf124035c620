using UnityEngine;

/// <summary>
/// The shop screen. Not brought in yet: only the entry that the main city's code opens it by; its
/// view is the root object alone.
/// </summary>
public class ShopUIManager : MonoBehaviour, IJumper
{
    public enum ShopShowPanel
    {
        EResourseGiftBag,
        EResourseCoin,
    }

    public void Init(ShopShowPanel panel)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
