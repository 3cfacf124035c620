/// <summary>
/// An integer x, y position on the world map's logic grid.
/// </summary>
public struct Vector2ixy
{
    public int m_x;
    public int m_y;

    public Vector2ixy(int x, int y)
    {
        m_x = x;
        m_y = y;
    }

    public static Vector2ixy operator -(Vector2ixy a, Vector2ixy b)
    {
        return new Vector2ixy(a.m_x - b.m_x, a.m_y - b.m_y);
    }
}
