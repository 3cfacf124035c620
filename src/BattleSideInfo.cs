/// <summary>
/// What one side of the battle holds as a whole.
/// </summary>
public class BattleSideInfo
{
    public float FurinkazanAdd;
}
