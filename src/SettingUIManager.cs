using UnityEngine;

/// <summary>
/// The settings panel; only its close button is bound here.
/// </summary>
public class SettingUIManager : MonoBehaviour
{
    public void Init()
    {
        GameObject closeBtn = FrameUtil.FindGameObjectInChildren("closeBtn", transform);
        closeBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(delegate () { Destroy(gameObject); }));
    }
}
