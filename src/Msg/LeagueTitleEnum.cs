namespace Msg
{
    /// <summary>
    /// Rank in a league; a lower value outranks a higher one.
    /// </summary>
    public enum LeagueTitleEnum
    {
        owner = 1,
    }
}
