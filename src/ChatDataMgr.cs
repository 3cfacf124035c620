using System.Collections.Generic;

/// <summary>
/// Chats kept between sessions: the stranger chats the login message carries, and the league
/// chat ids already read.
/// </summary>
public class ChatDataMgr
{
    public List<long> ReadedLeagueChatId = new List<long>();
    List<Msg.StrangerChatModel> m_strangerChats = new List<Msg.StrangerChatModel>();

    /// <summary>
    /// Keeps the login message's stranger chats; null keeps none.
    /// </summary>
    public void ConvertStrangerChatModel(List<Msg.StrangerChatModel> models)
    {
        m_strangerChats = models != null ? new List<Msg.StrangerChatModel>(models) : new List<Msg.StrangerChatModel>();
    }

    public List<Msg.StrangerChatModel> GetChatInfo()
    {
        return m_strangerChats;
    }
}
