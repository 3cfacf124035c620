/// <summary>
/// The head bar's coin.
/// </summary>
public class HeadBarCoin : HeadBar
{
    protected override int GetNum()
    {
        return SingletonMgr.GetDataPool().PlayerRes.Coin;
    }
}
