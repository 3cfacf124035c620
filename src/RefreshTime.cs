/// <summary>
/// Refresh checks of the exchange shops, run by the main city every five seconds.
/// </summary>
public static class RefreshTime
{
    /// <summary>
    /// The arena exchange list is refreshed by its screen; no message of this part asks the server
    /// for it, so the city has nothing to refresh.
    /// </summary>
    public static void CheckArenaExchangeRefresh()
    {
    }
}
