using UnityEngine;

/// <summary>
/// The press effect that the main city and other screens put on their buttons. Not brought in
/// yet: only the component that they add; it changes nothing on the button.
/// </summary>
public class ButtonEffect : MonoBehaviour
{
}
