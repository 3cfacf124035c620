/// <summary>
/// The forest of a world map cell. Its picture comes from the cell world's resource types.
/// </summary>
public class CountryWarTree
{
}
