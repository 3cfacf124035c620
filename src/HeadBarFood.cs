/// <summary>
/// The head bar's food.
/// </summary>
public class HeadBarFood : HeadBar
{
    protected override int GetNum()
    {
        return SingletonMgr.GetDataPool().PlayerRes.Food;
    }
}
