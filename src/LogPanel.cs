using UnityEngine;

/// <summary>
/// The debug log panel that the main city's log button and the command panel open. Not brought
/// in yet: only the component added to the ui/build/logPanel view; the view is not shipped.
/// </summary>
public class LogPanel : MonoBehaviour
{
}
