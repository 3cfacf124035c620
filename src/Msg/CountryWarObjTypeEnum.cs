namespace Msg
{
    /// <summary>
    /// Kind of object on a country war map point.
    /// </summary>
    public enum CountryWarObjTypeEnum
    {
        tile = 1,
        playerCity = 2,
        playerCitySide = 3,
        worldCity = 4,
        worldCitySide = 5,
        res = 6,
        tree = 7,
    }
}
