using UnityEngine;

/// <summary>
/// The tip about labour that the labour head bar opens. Not brought in yet: only the component
/// that the main city adds beside HeadBarLabor.
/// </summary>
public class LaborTipUIManager : MonoBehaviour
{
}
