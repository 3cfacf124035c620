/// <summary>
/// What a league PvE fight is entered with; ShowEmbattleEvent carries it to the formation screen of
/// that path (m_FightParam), where nothing reads it yet.
/// </summary>
public class IntoBattleParam
{
}
