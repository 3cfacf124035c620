/// <summary>
/// Opens the arena on a panel, with the tournament match to show and whether a fight led there.
/// </summary>
public class JumpArenaData
{
    public ArenaUIManager.EArenaPanel CurrentPanel { get; set; }

    public Msg.TournamentMatchS2C TournamentMatch { get; set; }

    public bool IsFromFightToArena { get; set; }
}
