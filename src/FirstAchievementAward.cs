/// <summary>
/// Award tiers numbered 1 to 6, with None as 0.
/// </summary>
public enum FirstAchievementAward
{
    None = 0,
    First = 1,
    Second = 2,
    Third = 3,
    Forth = 4,
    Fiveth = 5,
    Sixth = 6,
}
