using System;

/// <summary>
/// Server times are milliseconds since 1970-01-01 UTC; dates shown to the player are on the
/// server's clock, UTC + m_timeZone hours.
/// </summary>
public static class TimeUtil
{
    /// <summary>
    /// The server's offset from UTC in hours, set from the login data.
    /// </summary>
    public static int m_timeZone = 0;

    private static readonly DateTime s_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

    /// <summary>
    /// The server-clock date and time of a server time in ms; 0 gives 1970-01-01 plus the offset.
    /// </summary>
    public static DateTime ConvertTimeToDateTime(long ms)
    {
        return s_epoch.AddMilliseconds(ms).AddHours(m_timeZone);
    }

    /// <summary>
    /// The server time in ms of a date and time on the server's clock (inverse of
    /// ConvertTimeToDateTime).
    /// </summary>
    public static long GetTimeZoneServerTime(int year, int month, int day, int hour, int minute, int second)
    {
        DateTime local = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Unspecified);
        return (long)(local - s_epoch).TotalMilliseconds - m_timeZone * 3600000L;
    }

    /// <summary>
    /// The server time of 23:59:59 on that server-clock day.
    /// </summary>
    public static long GetToday235959(int year, int month, int day)
    {
        return GetTimeZoneServerTime(year, month, day, 23, 59, 59);
    }

    public static long GetTimeMsFrom1970()
    {
        return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
    }

    /// <summary>
    /// Calendar days from the day of earlier to the day of later, ignoring the time of day.
    /// </summary>
    public static int DiffDay(DateTime later, DateTime earlier)
    {
        return (later.Date - earlier.Date).Days;
    }

    /// <summary>
    /// The ISO 8601 week number (weeks start on Monday).
    /// </summary>
    public static int GetWeekOfYear1(DateTime date)
    {
        return System.Globalization.ISOWeek.GetWeekOfYear(date);
    }

    /// <summary>
    /// The server-clock time of day, "HH:mm".
    /// </summary>
    public static string ConvertTimeToStr1(long ms)
    {
        return ConvertTimeToDateTime(ms).ToString("HH:mm");
    }

    /// <summary>
    /// The server-clock date, "yyyy/MM/dd".
    /// </summary>
    public static string ConvertTimeToStr7(long ms)
    {
        return ConvertTimeToDateTime(ms).ToString("yyyy/MM/dd");
    }

    /// <summary>
    /// A span in ms as "HH:mm:ss", hours not wrapped at a day; negative spans show as 00:00:00.
    /// </summary>
    public static string CoverntSpanToStr(long ms)
    {
        return FormatTime(ms / 1000);
    }

    /// <summary>
    /// A span in ms as "N天 HH:mm:ss" when it reaches a day, else "HH:mm:ss".
    /// </summary>
    public static string CoverntSpanToStr1(long ms)
    {
        return FormatTimeTo_Day(ms / 1000);
    }

    /// <summary>
    /// Seconds as "HH:mm:ss", hours not wrapped at a day.
    /// </summary>
    public static string FormatTime(long seconds)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    /// <summary>
    /// Seconds as "N天 HH:mm:ss" when they reach a day, else "HH:mm:ss".
    /// </summary>
    public static string FormatTimeTo_Day(long seconds)
    {
        if (seconds < 86400)
        {
            return FormatTime(seconds);
        }
        return seconds / 86400 + MultiLanguageUtil.ConvertLanguage("天") + " " + FormatTime(seconds % 86400);
    }
}
