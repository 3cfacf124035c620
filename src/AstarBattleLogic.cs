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
    /// A cast turns the battle camera to the caster.
    /// </summary>
    public bool IsSkillMoveCamera()
    {
        return true;
    }

    /// <summary>
    /// The other player's attack info; a match against the mirrored formation has none.
    /// </summary>
    public Msg.OtherPlayerAtkInfo GetOtherAtkInfo()
    {
        return null;
    }
}
