/// <summary>
/// The badge of the operating activities' button. An operating activity's reward conditions come
/// with its screen (the login reply gives only its id), so none counts as claimable here.
/// </summary>
public static class OperatingActivitiesReminderCalcBackground
{
    public static bool CalcCanGet()
    {
        return false;
    }
}
