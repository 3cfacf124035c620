using UnityEngine;

/// <summary>
/// The equipment screen. Not brought in yet: only the entry that the main city's code opens it by;
/// its view is the root object alone.
/// </summary>
public class EquipUIManager : MonoBehaviour, IJumper
{
    public enum EquipShowPanel
    {
        EIntensifyPanel,
    }

    public enum EquipShowTypeTab
    {
        EAll,
    }

    public void Init(EquipShowPanel panel, EquipShowTypeTab tab, IntoEquipUIData data)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
