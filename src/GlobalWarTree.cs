/*
 * Draws a tree layer for a cell: the cell's server id indexes the world's tile-type array, and
 * that tile type maps to a sprite name through the world's dictionary.
 */
using UnityEngine;

/// <summary>
/// 世界地图砖块边缘树木
/// </summary>
public class GlobalWarTree : MonoBehaviour
{
    private GlobalWarCellWorld m_cellWorld = null;
    private UISprite m_treeLayer = null;

    private bool m_hasInit = false;

    void Init()
    {
        if (m_hasInit == false)
        {
            m_hasInit = true;

            m_treeLayer = gameObject.GetComponent<UISprite>();
        }
    }

    public void SetData(GlobalWarCellWorld cellWorld, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        m_cellWorld = cellWorld;

        Init();

        transform.localPosition = pos2d;

        int tileType = m_cellWorld.m_posToResTypeArray[cellInfo.m_serverId];

        string tex = null;
        // An unmapped tile type keeps whatever sprite name the sprite already had.
        if (m_cellWorld.m_tileTypeToTextureDic.TryGetValue(tileType, out tex) == true)
        {
            m_treeLayer.spriteName = tex;
        }

        // Shares depth slot 2 with the resource layer.
        m_treeLayer.depth = 300 + cellInfo.m_depthOffset * 4 + 2;
    }
}
