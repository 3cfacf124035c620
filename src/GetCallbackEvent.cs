//data store 获得金币的 回调事件
public class ShopGetCallbackEvent
{
    /// <summary>
    /// The amount is stored as given, with no sign or range check.
    /// </summary>
    public int m_deltaCoin;
    public int m_buildType;

    public ShopGetCallbackEvent(int deltaCoin, int buildType)
    {
        m_deltaCoin = deltaCoin;
        m_buildType = buildType;
    }

}

//data store 获得食物的 回调事件
public class FarmGetCallbakcEvent
{
    /// <summary>
    /// Shaped like ShopGetCallbackEvent, with the food amount in place of coins and the same build
    /// type field.
    /// </summary>
    public int m_deltaFood;
    public int m_buildType;

    public FarmGetCallbakcEvent(int deltaFood, int buildType)
    {
        m_deltaFood = deltaFood;
        m_buildType = buildType;
    }

}
