using UnityEngine;

/// <summary>
/// One soldier drawn for a team's army; a team keeps its living and dead soldiers apart.
/// </summary>
public class AstarMember : MonoBehaviour
{
}
