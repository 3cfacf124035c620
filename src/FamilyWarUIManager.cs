using UnityEngine;

/// <summary>
/// The family war screen. Not brought in yet: only the entry that the main city's code opens it by;
/// its view is the root object alone.
/// </summary>
public class FamilyWarUIManager : MonoBehaviour, IJumper
{
    public void Init(JumpFamilyWarData data)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
