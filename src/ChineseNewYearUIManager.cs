using UnityEngine;

/// <summary>
/// The new-year card screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is not shipped, so opening it stops at the missing view.
/// </summary>
public class ChineseNewYearUIManager : MonoBehaviour, IJumper
{
    public void Init(int swearType)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
