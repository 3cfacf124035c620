using UnityEngine;

/// <summary>
/// The seven gods activity screen. Not brought in yet: only the entry that the main city's code
/// opens it by; its view is the root object alone.
/// </summary>
public class SevenFuShenActivityMgr : MonoBehaviour
{
    public void Init(int sevenGodsId)
    {
    }
}
