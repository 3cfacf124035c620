/// <summary>
/// The resource point of a world map cell; m_resType is its ResourcePoint row id.
/// </summary>
public class CountryWarRes
{
    public int m_resType;
}
