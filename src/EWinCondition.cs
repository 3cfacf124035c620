/// <summary>
/// Victory condition kinds 1 to 8; a default of 0 names none.
/// </summary>
public enum EWinCondition
{
    Time = 1,
    TypeOfArmy = 2,
    Casualty = 3,
    Skill = 4,
    OurSideBase = 5,
    NumberOfArmy = 6,
    OtherSideBase = 7,
    PropertyOfArmy = 8,
}
