/*
 * Positions a hill sprite, sets it to its native pixel size and names its object after its logic
 * coordinates, such as "hill3_7". Awake caches the sprite, so SetData needs the component to have
 * woken first.
 */
using UnityEngine;

/// <summary>
/// 世界地图丘陵
/// </summary>
public class GlobalWarHill : MonoBehaviour
{
    private GlobalWarCellWorld m_cellWorld = null;
    private UISprite m_hillSprite = null;

    void Awake()
    {
        m_hillSprite = gameObject.GetComponent<UISprite>();
    }

    public void SetData(GlobalWarCellWorld cellWorld, string texture, Vector3 pos2d, int depth, Vector2ixy logicPos)
    {
        m_cellWorld = cellWorld;
        name = "hill" + logicPos.m_x + "_" + logicPos.m_y;

        transform.localPosition = pos2d;

        m_hillSprite.spriteName = texture;
        m_hillSprite.MakePixelPerfect();
        int size = GlobalMapDataMgrNew.GetTextureSize(texture);

        // Depth is 200 plus the given depth, raised by size minus one for texture sizes 1, 3, 5 or
        // 7. For example, size 5 at depth 10 gives 214. Any other size leaves the depth unchanged.
        if (size == 1)
        {
            m_hillSprite.depth = 200 + depth;
        }
        else if (size == 3)
        {
            m_hillSprite.depth = 200 + depth + 2;
        }
        else if (size == 5)
        {
            m_hillSprite.depth = 200 + depth + 4;
        }
        else if (size == 7)
        {
            m_hillSprite.depth = 200 + depth + 6;
        }
    }
}
