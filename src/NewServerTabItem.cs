using UnityEngine;

/// <summary>
/// One tab of the new-server activity list; TabItemClick hands the clicked tab on.
/// </summary>
public class NewServerTabItem : MonoBehaviour
{
}
