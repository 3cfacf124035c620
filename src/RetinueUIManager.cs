using UnityEngine;

/// <summary>
/// The retinue screen. Not brought in yet: only the entry that the main city's code opens it by;
/// its view is the root object alone.
/// </summary>
public class RetinueUIManager : MonoBehaviour, IJumper
{
    public enum ERetinue
    {
        enAttack,
    }

    public void Init(ERetinue panel)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
