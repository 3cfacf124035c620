/// <summary>
/// The head bar's labour (people).
/// </summary>
public class HeadBarLabor : HeadBar
{
    protected override int GetNum()
    {
        return SingletonMgr.GetDataPool().PlayerRes.Person;
    }
}
