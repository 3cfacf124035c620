namespace Msg
{
    /// <summary>
    /// Purpose of a country war march.
    /// </summary>
    public enum CountryWarAtkTypeEnum
    {
        RewardBoxSweep = 1,
    }
}
