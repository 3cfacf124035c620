/// <summary>
/// The Christmas activity badge. Its rewards come with the Christmas screens; the client holds no
/// claimable one for the main city to show.
/// </summary>
public static class CheckChristmasActivityRemind
{
    public static bool CheckChristmasActivityMainRemind()
    {
        return false;
    }
}
