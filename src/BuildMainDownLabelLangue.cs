using UnityEngine;

/// <summary>
/// Puts the main city's bottom button labels into the player's language. Not brought in yet:
/// only the component that the main city adds; it leaves the labels as the view has them.
/// </summary>
public class BuildMainDownLabelLangue : MonoBehaviour
{
}
