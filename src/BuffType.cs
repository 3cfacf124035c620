/// <summary>
/// The buff row's buffType: whether the buff is good or bad for its target.
/// </summary>
public enum BuffType
{
    None = 0,
    Good = 1,
    Bad = 2,
}
