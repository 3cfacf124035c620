using UnityEngine;

/// <summary>
/// The opening animation of the leader details screen. Not brought in yet: only the component
/// that JumpTo adds beside LeaderUIManager; it plays nothing.
/// </summary>
public class LeaderInfoAnimation : MonoBehaviour
{
}
