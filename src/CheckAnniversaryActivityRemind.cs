/// <summary>
/// Badges of the anniversary activity and of the novice bingo. Which of their tasks are finished
/// comes with the anniversary screens; the client holds no finished-and-unclaimed task for the
/// main city to show.
/// </summary>
public static class CheckAnniversaryActivityRemind
{
    public static bool CheckMainUiRemind()
    {
        return false;
    }

    /// <summary>
    /// defaultValueId is the default_value row whose value5 lists the activity's indices.
    /// </summary>
    public static bool CheckActivityFoureRemind(int defaultValueId)
    {
        return false;
    }

    /// <summary>
    /// Badge of the draw tab's record button.
    /// </summary>
    public static bool CheckActivityThreeRemind()
    {
        return false;
    }
}
