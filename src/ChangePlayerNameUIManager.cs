using UnityEngine;

/// <summary>
/// The rename window. Not brought in yet: only the entry that the main city's code opens it by; its
/// view is not shipped, so opening it stops at the missing view.
/// </summary>
public class ChangePlayerNameUIManager : MonoBehaviour
{
    public void Init()
    {
    }
}
