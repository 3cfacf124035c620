/// <summary>
/// Positions on the global war map.
/// </summary>
public static class GlobalWarMapUtil
{
    /// <summary>
    /// The map's GroupPatch regions 1 to GROUP_COUNT are equal bands of rows, from the top.
    /// Example: with a map 1000 rows high, row 130 lies in region 2.
    /// </summary>
    public const int GROUP_COUNT = 8;

    public static int GetGroup(Vector2ixy logicPos)
    {
        return logicPos.m_y * GROUP_COUNT / GlobalWarCellWorld.MAP_WIDTH + 1;
    }
}
