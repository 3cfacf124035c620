/// <summary>
/// The shop's treasure box: its free opening is back once the server clock reaches the box's free
/// time from the shop data.
/// </summary>
public class TreasureBoxFreeTime
{
    public bool CheakFreeTime()
    {
        return SingletonMgr.GetHeartBeatMgr().GetServerTime() >= SingletonMgr.GetDataPool().m_shopDataMgr.m_BoxFreeTime;
    }
}
