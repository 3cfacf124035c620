using UnityEngine;

/// <summary>
/// The preview of the hero a fragment row makes (its leader row and whether the hero is owned),
/// opened by tapping the row's icon; the panel itself is not brought in yet.
/// </summary>
public class DebrisHandbookUIManager : MonoBehaviour
{
    public void Init(TDStruct.leader leader, bool hasLeader)
    {
    }
}
