using System.Collections.Generic;

/// <summary>
/// Shop state from the login message: mall purchases, the summon (swear) state, the infinite
/// city's score goods and when the equipment box is next free.
/// </summary>
public class ShopDataMgr
{
    public List<Msg.StoreGoods> StoreGoods = new List<Msg.StoreGoods>();
    public Msg.SwearInfo SwearInfo;
    public List<Msg.ScoreGoods> m_ScoreGoods = new List<Msg.ScoreGoods>();
    public long m_BoxFreeTime;
}
