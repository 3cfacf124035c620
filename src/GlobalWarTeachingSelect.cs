using UnityEngine;

/// <summary>
/// The global war teaching screen's list of lessons. Not brought in yet: only the entry points
/// that the global war screen calls.
/// </summary>
public class GlobalWarTeachingSelect : MonoBehaviour
{
    public void Init()
    {
    }
}
