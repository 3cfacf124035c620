/// <summary>
/// The head bar's strength (troops).
/// </summary>
public class HeadBarStrength : HeadBar
{
    protected override int GetNum()
    {
        return SingletonMgr.GetDataPool().PlayerRes.Strength;
    }
}
