/// <summary>
/// One entry of DataPool.m_MsgDataList: a message and the time it sorts by.
/// </summary>
public class MsgData
{
    public enum EMsgType
    {
        SysMsg,
    }

    public EMsgType MType;
    public Msg.SysMessage MsgModel;
    public int Time;
}
