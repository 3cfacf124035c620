/// <summary>
/// The battle map's size in map units: x runs from the attacker's side to the defender's.
/// </summary>
public class AstarMapMgr
{
    public int MAP_LENGTH_X = 40;
    public int MAP_WIDTH_Z = 30;
}
