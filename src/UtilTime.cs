/*
 * Time helpers that count seconds from a fixed base time and find the next time a given clock time
 * occurs.
 */
using System;

public static class UtilTime {
    public const int ONE_DAY_SECONDS = 86400;
    public const int ONE_HOUR_SECONDS = 3600;
    public const int ONE_MINUTE_SECONDS = 60;

    static readonly DateTime baseDateTime = new DateTime(1970, 1, 1, 0, 0, 0);

    public static DateTime GetBaseTime()
    {
        return baseDateTime;
    }

    public static int DeltaSeconds(DateTime a, DateTime b)
    {
        // Truncates toward zero, so 1.9 seconds gives 1. Spans beyond int range overflow.
        return (int)(a.Subtract(b).TotalSeconds);
    }

    public static DateTime GetDateTime(string strTime)
    {
        return Convert.ToDateTime(strTime);
    }

    public static int GetTimeStamp()
    {
        // DateTime.Now is local time and baseDateTime has no kind, so the count follows the local
        // clock.
        return DeltaSeconds(DateTime.Now, baseDateTime);
    }

    public static int GetTimeStamp(DateTime dt)
    {
        return DeltaSeconds(dt, baseDateTime);
    }

    public static int GetTimeOfDay(int hour, int minute, int second)
    {
        // Example: 1:30:15 gives 3600 + 1800 + 15 = 5415.
        return hour * ONE_HOUR_SECONDS + minute * ONE_MINUTE_SECONDS + second;
    }

    public static DateTime GetNextDateTime(int hour, int minute, int second)
    {
        DateTime now = DateTime.Now;
        int nowTimeOfDay = (int)now.TimeOfDay.TotalSeconds;
        int timeOfDay = GetTimeOfDay(hour, minute, second);
        // Example: with the time now 10:00:00 (36000) and a target of 9:00:00 (32400), diff is
        // 32400 + 86400 - 36000 = 82800, which is 9:00 tomorrow. An exact match also moves a full
        // day ahead.
        var diff = nowTimeOfDay < timeOfDay ? timeOfDay - nowTimeOfDay : (timeOfDay +  ONE_DAY_SECONDS) - nowTimeOfDay;
        return now.AddSeconds(diff);
    }

    public static int GetNextTimeStamp(int hour, int minute, int second)
    {
        return GetTimeStamp(GetNextDateTime(hour, minute, second));
    }
}
