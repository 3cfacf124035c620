using UnityEngine;

/// <summary>
/// The iOS channel's login panel. No iOS sign-in runs here: Init shows the panel and the account
/// stays as it is.
/// </summary>
public class IOSLoginUIManager : MonoBehaviour
{
    public void Init()
    {
        Debug.Log("IOSLoginUIManager Init: no iOS sign-in");
    }
}
