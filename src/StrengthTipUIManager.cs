using UnityEngine;

/// <summary>
/// The tip about strength that the strength head bar opens. Not brought in yet: only the
/// component that the main city adds beside HeadBarStrength.
/// </summary>
public class StrengthTipUIManager : MonoBehaviour
{
}
