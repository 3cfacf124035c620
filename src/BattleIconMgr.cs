using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buff icons over the units, each known by its key, and the camera the icons face.
/// </summary>
public class BattleIconMgr
{
    private Camera m_billBoardCamera;
    private Dictionary<int, Dictionary<int, string>> m_buffIcons = new Dictionary<int, Dictionary<int, string>>();

    public void SetBillBoardCamera(Camera camera)
    {
        m_billBoardCamera = camera;
    }

    /// <summary>
    /// The battle screen here draws no leader icons, so there is none to give.
    /// </summary>
    public BattleLeaderIcon GetBattleIcon(int unitId)
    {
        return null;
    }

    public void OnBuffIcon(int unitId, bool isShow, int key, string icon)
    {
        Dictionary<int, string> icons;
        if (!m_buffIcons.TryGetValue(unitId, out icons))
        {
            icons = new Dictionary<int, string>();
            m_buffIcons[unitId] = icons;
        }
        if (isShow)
        {
            icons[key] = icon;
        }
        else
        {
            icons.Remove(key);
        }
    }
}
