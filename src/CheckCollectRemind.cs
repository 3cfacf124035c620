/// <summary>
/// The bag's collection badge. The collection rewards come with the collection screen; the client
/// holds no claimable collection for the main city to show.
/// </summary>
public static class CheckCollectRemind
{
    public static bool OnCheckCollectRemind()
    {
        return false;
    }
}
