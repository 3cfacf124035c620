using UnityEngine;

/// <summary>
/// The chat bar at the bottom of the global war screen (ui/build/ChatUIManager). Not brought in
/// yet: the global war screen only adds it.
/// </summary>
public class ChatUIManager : MonoBehaviour
{
}
