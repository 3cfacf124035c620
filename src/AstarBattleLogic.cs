/// <summary>
/// The battle's rules of sides: units of different sides are enemies.
/// </summary>
public class AstarBattleLogic
{
    public bool IsEnemy(SideIdType side1, SideIdType side2)
    {
        return side1 != side2;
    }

    /// <summary>
    /// Skills move the camera only while a player watches; the battle runs with no one moving it.
    /// </summary>
    public bool IsSkillMoveCamera()
    {
        return false;
    }

    /// <summary>
    /// The other player's attack info; a match against the mirrored formation has none.
    /// </summary>
    public Msg.OtherPlayerAtkInfo GetOtherAtkInfo()
    {
        return null;
    }
}
