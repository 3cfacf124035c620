using UnityEngine;

/// <summary>
/// One leader slot of an attack formation on the global war map; SelectFormationCallback2 hands
/// the chosen slot on.
/// </summary>
public class GlobalWarAttackFormationLeader : MonoBehaviour
{
}
