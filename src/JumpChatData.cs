/// <summary>
/// Chat jump target holding a chat type, a player id and a player summary, all settable after
/// construction.
/// </summary>
public class JumpChatData
{
    public JumpChatData()
    {

    }
    public EChatType m_Type { get; set; }
    public int m_playerId { get; set; }
    public Msg.SimplePlayer m_SimplePlayer { get; set; }
}
