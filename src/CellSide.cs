/// <summary>
/// Whose land a world map cell is, from the local player's side; it picks the cell's border
/// colour. None is an unowned cell, which has no border.
/// </summary>
public enum CellSide
{
    None,
    Self,
    SameLeague,
    FirendLeague,
    EnemyLeague,
    OtherCommon,
    SelfBeOccupy,
    SameLeagueBeOccupy,
    OccupyBySameLeague,
}
