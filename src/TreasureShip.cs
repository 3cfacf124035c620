/// <summary>
/// The seven gods activity of the treasure ship.
/// </summary>
public static class TreasureShip
{
    /// <summary>
    /// In the activity while the server has sent today's seven gods info and the day (which ends at
    /// DataPool.mSevenGodsTime) is not over.
    /// </summary>
    public static bool IsInSevenGodsActivity()
    {
        DataPool dataPool = SingletonMgr.GetDataPool();
        return dataPool.m_OpenSevenGodsInfo != null && SingletonMgr.GetHeartBeatMgr().GetServerTime() <= dataPool.mSevenGodsTime;
    }
}
