using UnityEngine;

/// <summary>
/// The aspire activity screen. Not brought in yet: only the entry that the main city's code opens
/// it by; its view is the root object alone.
/// </summary>
public class LiZhiZhuanUIMgr : MonoBehaviour
{
    public void Init()
    {
    }
}
