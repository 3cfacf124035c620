using System.Collections.Generic;

/// <summary>
/// The map points the player has marked, by point id.
/// </summary>
public class GlobalWarCollectionDataMgr
{
    Dictionary<int, Msg.CountryWarPlayerCollectPoint> m_pointDic = new Dictionary<int, Msg.CountryWarPlayerCollectPoint>();

    public void SetData(List<Msg.CountryWarPlayerCollectPoint> points)
    {
        m_pointDic.Clear();
        foreach (Msg.CountryWarPlayerCollectPoint point in points)
        {
            m_pointDic[point.PointId] = point;
        }
    }

    public Dictionary<int, Msg.CountryWarPlayerCollectPoint> GetAllData()
    {
        return m_pointDic;
    }
}
