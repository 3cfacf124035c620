/// <summary>
/// Parameter and event holders for entering areas, buildings and the global war map, plus city
/// resource data. UIParam has no members, and IntoGlobalWarParam's nullable position reads null
/// until set.
/// </summary>
public class UIParam { }

//地图跳转数据结构
public class IntoAreaParam {
    public AreaType m_enterBattleAreaId;
}

//建筑物跳转数据结构
public class IntoBuildParam {
    public bool m_forceRefresh = false;

    public BattleType m_lastBattleType;
    public int m_pveLevel = 0;

    public object m_UIParam;
}

public class CityResInfo
{
    public int m_food;
    public int m_coin;

    public long m_lastGetCityResTime;
}

public class CycleCityResEvent
{
    public int m_foodNum;
    public int m_coinNum;

    public CycleCityResEvent(int foodNum, int coinNum)
    {
        m_foodNum = foodNum;
        m_coinNum = coinNum;

    }
}

public class IntoGlobalWarParam {
    public Vector2ixy? m_pos;
}
