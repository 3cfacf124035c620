using UnityEngine;

/// <summary>
/// The first new-player guide (account creation). Not brought in yet: only the entry that the main
/// city's code opens it by; its view is not shipped, so opening it stops at the missing view.
/// </summary>
public class NewGuide : MonoBehaviour
{
    public void Init()
    {
    }
}
