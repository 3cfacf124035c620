using UnityEngine;

/// <summary>
/// The formation screen. Not brought in yet: only the entry that the main city's code opens it by;
/// its view is the root object alone.
/// </summary>
public class SetFormationUIManager : MonoBehaviour, IJumper
{
    public void Init(object param)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
