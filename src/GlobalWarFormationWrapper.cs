using UnityEngine;

/// <summary>
/// One of the player's own formations on the world map. State 3 is a march to a target, 4 the
/// way back and 5 a move between own cells. A formation on the road covers the grid distance
/// from its begin point to its end point at Speed cells a minute, counted from BeginTime.
/// </summary>
public class GlobalWarFormationWrapper
{
    public Msg.CountryWarSimpleFormation m_formationMsg;

    public GlobalWarFormationWrapper(Msg.CountryWarSimpleFormation formationMsg)
    {
        m_formationMsg = formationMsg;
    }

    /// <summary>
    /// True once the road time has run out, so the formation stands at its end point. A speed of
    /// 0 or less counts as already there.
    /// </summary>
    public static bool IsReturnEnd(Msg.CountryWarSimpleFormation formationMsg)
    {
        Vector2ixy offset = GlobalWarCellWorld.ConvertServerIdToLogicPos(formationMsg.EndPointId) - GlobalWarCellWorld.ConvertServerIdToLogicPos(formationMsg.BeginPointId);
        long roadTime = 0;
        if (formationMsg.Speed > 0)
        {
            // Example: an offset of (3, 4) is 5 cells; at 30 cells a minute that is 10 000 ms.
            float cells = Mathf.Sqrt(offset.m_x * offset.m_x + offset.m_y * offset.m_y);
            roadTime = (long)(cells / formationMsg.Speed * 60 * 1000);
        }
        return SingletonMgr.GetHeartBeatMgr().GetServerTime() >= formationMsg.BeginTime + roadTime;
    }

    public bool IsMarchState()
    {
        return m_formationMsg.State == 3;
    }

    /// <summary>
    /// The move bars show the formations still on the road: marching, going back or moving.
    /// </summary>
    public bool IsShowTeamBar()
    {
        int state = m_formationMsg.State;
        return (state == 3 || state == 4 || state == 5) && !IsReturnEnd(m_formationMsg);
    }
}
