using System;
using UnityEngine;

/// <summary>
/// Keeps the server's clock: the last server time received (ms since 1970 UTC) plus the real time
/// passed since. Before the first RefreshServerTime it runs on this machine's clock.
/// </summary>
public class HeartBeatMgr
{
    private long m_serverTime = -1;
    private float m_receivedAt;
    private DateTime m_day;

    /// <summary>
    /// Takes the server's time in ms, as sent at login.
    /// </summary>
    public void RefreshServerTime(long serverTime)
    {
        m_serverTime = serverTime;
        m_receivedAt = Time.realtimeSinceStartup;
        m_day = TimeUtil.ConvertTimeToDateTime(serverTime).Date;
    }

    /// <summary>
    /// Called each frame: once the server's clock passes into a new day, EventAnotherDayBegin goes
    /// out so that LoginLogic fetches the new day's player data.
    /// </summary>
    public void CheckDayChange()
    {
        if (m_serverTime < 0)
        {
            return;
        }
        DateTime day = TimeUtil.ConvertTimeToDateTime(GetServerTime()).Date;
        if (day != m_day)
        {
            m_day = day;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.EventAnotherDayBegin, null);
        }
    }

    /// <summary>
    /// The current server time in ms since 1970 UTC.
    /// </summary>
    public long GetServerTime()
    {
        if (m_serverTime < 0)
        {
            return TimeUtil.GetTimeMsFrom1970();
        }
        return m_serverTime + (long)((Time.realtimeSinceStartup - m_receivedAt) * 1000f);
    }
}
