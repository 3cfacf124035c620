using UnityEngine;

/// <summary>
/// The global war screen of the world events. Not brought in yet: only the entry points that the
/// global war screen calls.
/// </summary>
public class GlobalWarWorldEventUI : MonoBehaviour
{
    public void Init(System.Collections.Generic.List<Msg.SysEvent> sysEvents, GlobalWarUiMgr uiMgr)
    {
    }
}
