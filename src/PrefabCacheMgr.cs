using UnityEngine;

/// <summary>
/// Views loaded ahead, while the login screen is up, so that they open at once after the switch to
/// the main city; a view not cached is loaded by path.
/// </summary>
public static class PrefabCacheMgr
{
    public static GameObject m_noticeUiMangerPrefab;

    public static void CacheSwitchSceneUIMgr()
    {
        if (m_noticeUiMangerPrefab == null)
        {
            m_noticeUiMangerPrefab = Resources.Load("ui/OperatingActivity/NoticeUIManager") as GameObject;
        }
    }
}
