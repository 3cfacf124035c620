using UnityEngine;

/// <summary>
/// The first new-player guide (account creation). Not brought in yet: only the entry that the login
/// code opens it by; its view is the root object alone.
/// </summary>
public class NewGuide : MonoBehaviour
{
    public void Init()
    {
    }
}
