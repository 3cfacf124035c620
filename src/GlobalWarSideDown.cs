/*
 * Draws the lower side face of a cell at pos2d, using the sprite that GetSideCellSpriteNew returns
 * for the cell's side with false. The depth sits in the cell's first slot, 300 + 4 × depthOffset +
 * 1, below its resource and tree layers.
 */
using UnityEngine;

/// <summary>
/// 世界地图侧面 - 底部
/// </summary>
public class GlobalWarSideDown : MonoBehaviour
{
    private GlobalWarCellWorld m_cellWorld = null;
    private UISprite m_sideLayerDown = null;

    private bool m_hasInit = false;

    void Init()
    {
        if (m_hasInit == false)
        {
            m_hasInit = true;

            m_sideLayerDown = gameObject.GetComponent<UISprite>();
        }
    }

    public void SetData(GlobalWarCellWorld cellWorld, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        m_cellWorld = cellWorld;

        Init();

        transform.localPosition = pos2d;

        m_sideLayerDown.spriteName = GlobalWarCell.GetSideCellSpriteNew(cellInfo.GetSide(), false);

        m_sideLayerDown.depth = 300 + cellInfo.m_depthOffset * 4 + 1;
    }
}
