using UnityEngine;

/// <summary>
/// The mail screen. Not brought in yet: only the entry that the main city's code opens it by; its
/// view is the root object alone.
/// </summary>
public class MailUIManager : MonoBehaviour, IJumper
{
    public void Init(GlobalWarUiMgr globalWarUiMgr)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
