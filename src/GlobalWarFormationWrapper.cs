using UnityEngine;

/// <summary>
/// One of the player's own formations on the world map. State 1 is idle, 2 defending a cell or a
/// world city, 3 a march to a target, 4 the way back and 5 a move (schedule) between own cells. A formation on the road covers the grid distance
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

    /// <summary>
    /// True once the formation stands at its end point.
    /// </summary>
    public static bool IsArriving(Msg.CountryWarSimpleFormation formationMsg)
    {
        return IsReturnEnd(formationMsg);
    }

    public static float GetFormationSpeedByMinute(Msg.CountryWarSimpleFormation formationMsg)
    {
        return formationMsg.Speed;
    }

    public static bool IsIdleState(Msg.CountryWarSimpleFormation formationMsg)
    {
        return formationMsg.State == 1;
    }

    public static bool IsDefendState(Msg.CountryWarSimpleFormation formationMsg)
    {
        return formationMsg.State == 2;
    }

    public static bool IsMarchState(Msg.CountryWarSimpleFormation formationMsg)
    {
        return formationMsg.State == 3;
    }

    public static bool IsReturnState(Msg.CountryWarSimpleFormation formationMsg)
    {
        return formationMsg.State == 4;
    }

    public static bool IsScheduleState(Msg.CountryWarSimpleFormation formationMsg)
    {
        return formationMsg.State == 5;
    }

    public bool IsMarchState()
    {
        return IsMarchState(m_formationMsg);
    }

    public bool IsDefendState()
    {
        return IsDefendState(m_formationMsg);
    }

    public bool IsReturnState()
    {
        return IsReturnState(m_formationMsg);
    }

    public bool IsScheduleState()
    {
        return IsScheduleState(m_formationMsg);
    }

    public int GetMainLeaderId()
    {
        return m_formationMsg.MainLeaderId;
    }

    public int GetTotalPerson()
    {
        return m_formationMsg.Person;
    }

    /// <summary>
    /// The state's name, as the map's army shows it.
    /// </summary>
    public string GetStateDes()
    {
        switch (m_formationMsg.State)
        {
            case 1:
                return MultiLanguageUtil.ConvertLanguage("闲置");
            case 2:
                return MultiLanguageUtil.ConvertLanguage("驻守");
            case 3:
                return MultiLanguageUtil.ConvertLanguage("出征");
            case 4:
                return MultiLanguageUtil.ConvertLanguage("返回");
            case 5:
                return MultiLanguageUtil.ConvertLanguage("调度");
            default:
                return MultiLanguageUtil.ConvertLanguage("不明");
        }
    }

    /// <summary>
    /// A march is red, the other moves yellow and a team at rest green.
    /// </summary>
    public Color GetStateColor()
    {
        if (IsMarchState())
        {
            return Color.red;
        }
        return IsShowTeamBar() ? Color.yellow : Color.green;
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
