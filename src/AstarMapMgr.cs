/// <summary>
/// The battle map's size in map units: x runs from the attacker's side to the defender's.
/// </summary>
public class AstarMapMgr
{
    public int MAP_LENGTH_X = 40;
    public int MAP_WIDTH_Z = 30;

    /// <summary>
    /// Whether a team may stand at pos: inside the map.
    /// </summary>
    public bool TestTeamCells3(UnityEngine.Vector3 pos)
    {
        return pos.x >= 0 && pos.x <= MAP_LENGTH_X && pos.z >= 0 && pos.z <= MAP_WIDTH_Z;
    }
}
