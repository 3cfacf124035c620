/// <summary>
/// What the world map's textures stand for. The map's texture sheet and its sizes are art that is
/// not part of this build, so a texture covers one cell and its land is told by its name.
/// </summary>
public static class GlobalMapDataMgrNew
{
    /// <summary>
    /// How many cells wide a texture is: 1, 3, 5 or 7.
    /// </summary>
    public static int GetTextureSize(string texture)
    {
        return 1;
    }

    /// <summary>
    /// Hill and mountain textures are mountain land, water and sea textures water, the rest plain.
    /// </summary>
    public static CellGeographyType GetGeographyType(string texture)
    {
        if (texture.Contains("hill") || texture.Contains("shan"))
        {
            return CellGeographyType.Mount;
        }
        if (texture.Contains("water") || texture.Contains("sea"))
        {
            return CellGeographyType.Water;
        }
        return CellGeographyType.Plain;
    }
}
