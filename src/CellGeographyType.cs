/// <summary>
/// The land of a world map cell. Water and mountain cells cannot be attacked.
/// </summary>
public enum CellGeographyType
{
    Plain,
    Water,
    Mount,
}
