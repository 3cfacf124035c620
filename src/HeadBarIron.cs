/// <summary>
/// The head bar's iron, the global war resource.
/// </summary>
public class HeadBarIron : HeadBar
{
    protected override int GetNum()
    {
        return SingletonMgr.GetDataPool().PlayerRes.Iron;
    }
}
