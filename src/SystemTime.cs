/*
 * Gives seconds since the Unix epoch as a double, fractions included, read from DateTime.UtcNow.
 */
using System;

/// <summary>
/// 系统时间（秒），任何线程都可读
/// </summary>
public static class SystemTime
{
    private static readonly DateTime baseTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static double time
    {
        get { return (DateTime.UtcNow - baseTime).TotalSeconds; }
    }
}
