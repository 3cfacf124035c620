namespace Msg
{
    /// <summary>
    /// Kind of a player's country war city, numbered as GlobalWarCityTypeEnum.
    /// </summary>
    public enum CountryWarCityTypeEnum
    {
        mainCity = 1,
        branchCity = 2,
        fort = 3,
    }
}
