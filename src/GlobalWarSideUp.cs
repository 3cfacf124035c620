/*
 * Draws the upper side face of a cell at pos2d, using the sprite that GetSideCellSpriteNew returns
 * with true. The depth takes the highest of the cell's four slots, 300 + 4 × depthOffset + 4.
 */
using UnityEngine;

/// <summary>
/// 世界地图侧面 - 顶部
/// </summary>
public class GlobalWarSideUp : MonoBehaviour
{
    private GlobalWarCellWorld m_cellWorld = null;
    private UISprite m_sideLayerUp = null;

    private bool m_hasInit = false;

    void Init()
    {
        if (m_hasInit == false)
        {
            m_hasInit = true;

            m_sideLayerUp = gameObject.GetComponent<UISprite>();
        }
    }

    public void SetData(GlobalWarCellWorld cellWorld, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        m_cellWorld = cellWorld;

        Init();

        transform.localPosition = pos2d;

        m_sideLayerUp.spriteName = GlobalWarCell.GetSideCellSpriteNew(cellInfo.GetSide(), true);

        m_sideLayerUp.depth = 300 + cellInfo.m_depthOffset * 4 + 4;
    }

    /// <summary>
    /// Overrides the depth computed in SetData; a later SetData restores the slot depth.
    /// </summary>
    public void SetDepth(int depth)
    {
        m_sideLayerUp.depth = depth;
    }
}
