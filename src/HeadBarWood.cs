/// <summary>
/// The head bar's wood, the global war resource.
/// </summary>
public class HeadBarWood : HeadBar
{
    protected override int GetNum()
    {
        return SingletonMgr.GetDataPool().PlayerRes.Wood;
    }
}
