/// <summary>
/// The head bar's gold.
/// </summary>
public class HeadBarMoney : HeadBar
{
    protected override int GetNum()
    {
        return SingletonMgr.GetDataPool().PlayerRes.Money;
    }
}
