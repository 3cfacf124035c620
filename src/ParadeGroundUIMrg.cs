using UnityEngine;

/// <summary>
/// The parade ground screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is the root object alone.
/// </summary>
public class ParadeGroundUIMrg : MonoBehaviour, IJumper
{
    public void Init(EParadeType paradeType, EUnitsType unitsType)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
