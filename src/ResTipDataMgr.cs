using Tuner.Data;
using TDStruct;

/// <summary>
/// The main city's resource details for the overview: caps, hourly output and labour in use are
/// sums over the player's buildings, each read from its buildList row (type and level).
/// </summary>
public class ResTipDataMgr
{
    public int GetCoinMax()
    {
        return SumBuildings(row => row.MaxCoin);
    }

    public int GetFoodMax()
    {
        return SumBuildings(row => row.MaxFood);
    }

    public int GetMainCityCoinOutput()
    {
        return SumBuildings(row => row.ShopSpeed);
    }

    public int GetMainCityFoodOutput()
    {
        return SumBuildings(row => row.FarmSpeed);
    }

    public int GetCurUseLabor()
    {
        return SumBuildings(row => row.NeedPerson);
    }

    /// <summary>
    /// The login reply carries no strength recovery clock and no count of strength bought today, so
    /// the three strength details below have nothing to count down from and read 0.
    /// </summary>
    public int GetNextGetStrengthTime()
    {
        return 0;
    }

    public int GetLastRecoveryStrengthTime()
    {
        return 0;
    }

    public int GetLastBuyStrengthCount()
    {
        return 0;
    }

    private static int SumBuildings(System.Func<buildList, int> value)
    {
        TDTableReader table = TDRoot.getTable("buildList");
        if (table == null)
        {
            return 0;
        }
        buildList[] rows = table.GetAllStruct<buildList>();
        int sum = 0;
        foreach (Msg.BuildingInfo building in SingletonMgr.GetDataPool().m_buildDataMgr.Buildings)
        {
            foreach (buildList row in rows)
            {
                if (row.BuildType == building.Buildtype && row.Level == building.Level)
                {
                    sum += value(row);
                    break;
                }
            }
        }
        return sum;
    }
}
