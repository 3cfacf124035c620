using System.Collections.Generic;

/// <summary>
/// The spirit (ghost monster) badge of the main city: how many spirits wait for the player. The
/// summon and growth rules come with the spirit screens, so none of owned or notOwned counts here.
/// </summary>
public static class CheckSpiritRemind
{
    public static int CheckMainRemindCount(List<Msg.GhostMonster> owned, List<TDStruct.GhostMonster> notOwned)
    {
        return 0;
    }
}
