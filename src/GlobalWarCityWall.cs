using UnityEngine;

/// <summary>
/// The wall piece a player city shows on one of the 3x3 cells around its centre, in the city
/// depth slot. The centre cell shows no wall.
/// </summary>
public class GlobalWarCityWall : MonoBehaviour
{
    private UISprite m_wallSprite;

    public void SetData(Msg.SimpleCountryWarCity cityMsg, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        m_wallSprite = gameObject.GetComponent<UISprite>();
        transform.localPosition = pos2d;
        m_wallSprite.depth = 300 + cellInfo.m_depthOffset * 4 + 3;
        Vector2ixy center = GlobalWarCellWorld.ConvertServerIdToLogicPos(cityMsg.CenterPointId);
        m_wallSprite.alpha = Get3x3WallIndex(center, cellInfo.m_logicPos) != 0 ? 1.0f : 0.0f;
    }

    public int GetDepth()
    {
        return m_wallSprite.depth;
    }

    public static int Get3x3WallIndex(Vector2ixy center, Vector2ixy pos)
    {
        return GetWallIndex(center, pos, 1);
    }

    public static int Get5x5WallIndex(Vector2ixy center, Vector2ixy pos)
    {
        return GetWallIndex(center, pos, 2);
    }

    /// <summary>
    /// The cells of the square around the centre are numbered from 1, row by row from the lowest
    /// x and y, skipping the centre. The centre and cells outside give 0, which has no wall. For a
    /// 3x3 square the cell left of the centre is 4 and the one right of it 5.
    /// </summary>
    private static int GetWallIndex(Vector2ixy center, Vector2ixy pos, int radius)
    {
        int dx = pos.m_x - center.m_x;
        int dy = pos.m_y - center.m_y;
        if (Mathf.Abs(dx) > radius || Mathf.Abs(dy) > radius || (dx == 0 && dy == 0))
        {
            return 0;
        }
        int side = radius * 2 + 1;
        int index = (dy + radius) * side + (dx + radius) + 1;
        return index > side * side / 2 ? index - 1 : index;
    }
}
