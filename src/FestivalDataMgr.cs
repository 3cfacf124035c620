/// <summary>
/// The window of the card-exchange festival, in server milliseconds.
/// </summary>
public class FestivalDataMgr
{
    public long m_ChineseOpenTime;
    public long m_ChineseCloseTime;
}
