using UnityEngine;

/// <summary>
/// Where the app store's purchase events arrive. No store runs here, so none arrive.
/// </summary>
public class IAPEventListener : MonoBehaviour
{
    /// <summary>
    /// Finishes a purchase that the store left unfinished last time. No store runs here, so none
    /// is ever left.
    /// </summary>
    public static void CheckLastPurchase()
    {
    }
}
