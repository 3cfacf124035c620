using UnityEngine;

/// <summary>
/// The global war screen of the player's output overview. Not brought in yet: only the entry
/// points that the global war screen calls.
/// </summary>
public class GlobalWarWorldPandectUI : MonoBehaviour
{
    public void Init(Msg.GetPlayerOutPutS2C outPut)
    {
    }
}
